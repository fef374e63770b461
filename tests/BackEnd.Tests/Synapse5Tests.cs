using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Synapse5Lib;
using SynapseStandIn;
using Xunit;

namespace BackEnd.Tests
{
    public sealed class SynapseServerFixture : IDisposable
    {
        public readonly SynapseServer Server;

        public SynapseServerFixture()
        {
            // Port 0 makes the operating system pick a free port. The port is read back and the
            // listener is stopped so the server can bind to it.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            Server = new SynapseServer(port);
        }

        public void Dispose() { Server.Dispose(); }
    }

    public class Synapse5Tests : IClassFixture<SynapseServerFixture>
    {
        const string Study1 = "1.2.826.0.1.3680043.8.498.10", Study2 = "1.2.826.0.1.3680043.8.498.20";
        readonly string url;

        public Synapse5Tests(SynapseServerFixture fixture) { url = fixture.Server.BaseUrl; }

        /// <summary>
        /// Signs in with a name and password from the data file and fails the test at once if
        /// sign-in is refused.
        /// </summary>
        Synapse5 SignedIn()
        {
            Synapse5 synapse = new Synapse5();
            Assert.True(synapse.SetAccessToken(url, "jsmith", "radiology1"));
            return synapse;
        }

        /// <summary>
        /// Swaps Console.Out for a StringWriter so that printed output can be compared. The finally
        /// block puts the console back even when the action throws.
        /// </summary>
        static string Printed(Action action)
        {
            StringWriter writer = new StringWriter();
            TextWriter console = Console.Out;
            Console.SetOut(writer);
            try { action(); }
            finally { Console.SetOut(console); }
            return writer.ToString();
        }

        [Fact]
        public void WindowsSignInGivesTheWindowsUser()
        {
            Synapse5 synapse = new Synapse5();
            // With no credentials, the client takes the Windows sign-in path, and the server
            // answers with the data's Windows user.
            Assert.True(synapse.SetAccessToken(url));
            Assert.Contains("\"displayName\":\"Alice Wong\"", Printed(synapse.TestUserInfo));
        }

        [Fact]
        public void PasswordSignInGivesTheUserAndAWrongPasswordNothing()
        {
            Assert.Contains("\"displayName\":\"John Smith\"", Printed(SignedIn().TestUserInfo2));
            // The server removes each anti-forgery value when it is used, so these repeated
            // sign-ins pass only if every attempt fetches a fresh login page.
            for (int i = 0; i < 3; i++)
                SignedIn();

            Synapse5 refused = new Synapse5();
            Assert.False(refused.SetAccessToken(url, "jsmith", "wrong"));
            // A refused sign-in leaves no valid ffat cookie, so the server answers 401 and the
            // client throws.
            WebException e = Assert.Throws<WebException>(() => refused.WebGet("/ViewerService/api/debug/UserInfo"));
            Assert.Equal(HttpStatusCode.Unauthorized, ((HttpWebResponse)e.Response).StatusCode);
        }

        [Fact]
        public void SynloginSignsInAndUnsetFails()
        {
            try
            {
                // SYNLOGIN holds Base64 of name and password joined by '|'. A value with no '|',
                // as set below, must make sign-in fail.
                Environment.SetEnvironmentVariable("SYNLOGIN", Convert.ToBase64String(Encoding.ASCII.GetBytes("jsmith|radiology1")));
                Synapse5 synapse = new Synapse5();
                Assert.True(synapse.SetAccessTokenEnvironment(url));
                Assert.Contains("John Smith", synapse.WebGet("/ViewerService/api/debug/UserInfo"));
                Environment.SetEnvironmentVariable("SYNLOGIN", Convert.ToBase64String(Encoding.ASCII.GetBytes("mlee|ct|mr2")));
                Assert.True(synapse.SetAccessTokenEnvironment(url));
                Environment.SetEnvironmentVariable("SYNLOGIN", Convert.ToBase64String(Encoding.ASCII.GetBytes("jsmith")));
                Assert.False(synapse.SetAccessTokenEnvironment(url));
            }
            finally
            {
                // Clears the variable even when an assertion fails, so later tests in the same
                // process do not see it.
                Environment.SetEnvironmentVariable("SYNLOGIN", null);
            }
            Assert.False(new Synapse5().SetAccessTokenEnvironment(url));
        }

        [Fact]
        public void SignedInCallsReachAnyPath()
        {
            Synapse5 synapse = SignedIn();
            Assert.Contains("Lungs are clear", synapse.WebGet("/api/WorkflowEngine/Report?StudyIuid=" + Study2));
            string query = "{\"SelectorRules\":[{\"name\":\"patientId\",\"match\":\"match\",\"value\":\"P001\"}]}";
            Assert.Contains("SessionID", synapse.WebPost("/api/WorkflowEngine/Worklist/Query?identifier=/Synapse/All%20Studies", query));
            // A second Query creates a new session, and Retrieve with that session ID filters the
            // studies by its rule. Only the first study has patient P001.
            dynamic session = synapse.WebPostJson("/api/WorkflowEngine/Worklist/Query?identifier=/Synapse/All%20Studies", query);
            dynamic found = synapse.WebPostJson("/api/WorkflowEngine/Worklist/Retrieve?identifier=/Synapse/All%20Studies", "{\"SessionID\":\"" + session.SessionID + "\"}");
            Assert.Equal(Study1, (string)found.Records[0].iuid);
        }

        [Fact]
        public void GetDicomSavesTheObjectAsDicomFile()
        {
            Synapse5 synapse = SignedIn();
            foreach (string[] uids in new[] { new[] { Study1, Study1 + ".2", Study1 + ".2.1" }, new[] { Study2, Study2 + ".1", Study2 + ".1.1" } })
            {
                string file = Path.GetTempFileName();
                synapse.GetDicom(uids[0], uids[1], uids[2], file);
                byte[] bytes = File.ReadAllBytes(file);
                File.Delete(file);
                Assert.True(bytes.Take(128).All(b => b == 0));
                Assert.Equal("DICM", Encoding.ASCII.GetString(bytes, 128, 4));
                string text = Encoding.ASCII.GetString(bytes);
                Assert.All(uids, uid => Assert.Contains(uid + "\0", text));
            }
            // The series belongs to the second study, so the server finds no such series under the
            // first study and answers 404.
            WebException e = Assert.Throws<WebException>(() => synapse.GetDicom(Study1, Study2 + ".1", Study2 + ".1.1", Path.GetTempFileName()));
            Assert.Equal(HttpStatusCode.NotFound, ((HttpWebResponse)e.Response).StatusCode);
        }

        [Fact]
        public void GetStudyDetailsGivesTheStudyWithItsSeries()
        {
            Synapse5 synapse = SignedIn();
            dynamic first = synapse.GetStudyDetails(Study1), second = synapse.GetStudyDetails(Study2);
            Assert.Equal(new[] { "ACC1001", "ACC1002" }, new[] { (string)first.risEuid, (string)second.risEuid });
            Assert.Equal("COR BRAIN", (string)first.series[1].description);
            Assert.Equal(1, (int)second.series.Count);
        }

        [Fact]
        public void GetWFStudyDetailsGivesTheRecordOfItsDataSource()
        {
            Synapse5 synapse = SignedIn();
            Assert.Equal("DOE^JANE", (string)synapse.GetWFStudyDetails(Study1, "PACS1").patientName);
            Assert.Equal("ROE^RICHARD", (string)synapse.GetWFStudyDetails(Study2, "PACS2").patientName);
            // The first study's data source is PACS1, so asking for it under PACS2 makes the
            // server answer 404.
            Assert.Throws<WebException>(() => synapse.GetWFStudyDetails(Study1, "PACS2"));
        }

        [Fact]
        public void GetReportGivesTheStudysReportText()
        {
            Synapse5 synapse = SignedIn();
            Assert.Equal("CT head without contrast. No acute intracranial abnormality.", synapse.GetReport(Study1));
            Assert.Equal("Chest two views. Lungs are clear. Heart size normal.", synapse.GetReport(Study2));
        }

        [Fact]
        public void GetFilteredGivesTheStudiesMatchingEveryRule()
        {
            Synapse5 synapse = SignedIn();
            dynamic found = synapse.GetFiltered(new { SelectorRules = new[] { new { name = "patientName", match = "match", value = "ROE^RICHARD" } } });
            Assert.Equal(1, (int)found.Records.Count);
            Assert.Equal(Study2, (string)found.Records[0].iuid);
            // Every rule must match. The second study passes the name rule, but its data source is
            // PACS2, not PACS1, so no record is left.
            dynamic none = synapse.GetFiltered(new { SelectorRules = new[] {
                new { name = "patientName", match = "match", value = "ROE^RICHARD" }, new { name = "dataSource", match = "match", value = "PACS1" } } });
            Assert.Equal(0, (int)none.Records.Count);
        }

        [Fact]
        public void GetAccessionGivesTheStudyWithThatAccession()
        {
            Synapse5 synapse = SignedIn();
            Assert.Equal(Study1, (string)synapse.GetAccession("ACC1001").iuid);
            Assert.Equal(Study2, (string)synapse.GetAccession("ACC1002").iuid);
        }

        [Fact]
        public void ListStudySeriesPrintsEachSeries()
        {
            Synapse5 synapse = SignedIn();
            dynamic study = synapse.GetStudyDetails(Study1);
            // The trailing empty string makes the joined text end with a newline, so the last
            // printed line must end with one too.
            Assert.Equal(string.Join(Environment.NewLine,
                "ACC1001 " + Study1, "Number of series: 2", "1 " + Study1 + ".1 AX BRAIN", "2 " + Study1 + ".2 COR BRAIN", ""),
                Printed(() => synapse.ListStudySeries(study)));
        }
    }
}
