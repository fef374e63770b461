// Stand-in for the Synapse 5 server: an HttpListener on 127.0.0.1 that answers the URLs Synapse5Lib calls,
// each computed from data.json beside it and from the request. Windows sign-in is a plain stand-in: a
// request for it signs in the data's Windows user.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SynapseStandIn
{
    /// <summary>
    /// Answers a fixed set of paths from one JSON document loaded at construction, handling
    /// requests one at a time on a background thread until Dispose closes the listener and the loop
    /// ends. Signing in goes through a login page that carries a single-use anti-forgery value kept
    /// in m_antiForgery, then a token page whose token becomes a key in m_signedIn. Every later
    /// path needs that token as the ffat cookie, or it gets 401. A worklist Query stores the posted
    /// selector rules under a new session ID in m_sessions, and Retrieve keeps only the study
    /// records that equal every rule. Unmatched paths or lookups end in 404, and a thrown exception
    /// ends in 500.
    /// </summary>
    public class SynapseServer : IDisposable
    {
        const string AntiForgeryName = "idsrv.xsrf";
        readonly HttpListener m_listener = new HttpListener();
        readonly JObject m_data;
        readonly Dictionary<string, JObject> m_signedIn = new Dictionary<string, JObject>();
        readonly HashSet<string> m_antiForgery = new HashSet<string>();
        readonly Dictionary<string, JArray> m_sessions = new Dictionary<string, JArray>();

        public string BaseUrl { get; private set; }

        public SynapseServer(int port, string dataFile = null)
        {
            m_data = JObject.Parse(File.ReadAllText(dataFile ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json")));
            BaseUrl = "http://127.0.0.1:" + port;
            m_listener.Prefixes.Add(BaseUrl + "/");
            m_listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            m_listener.Close();
        }

        static void Main(string[] args)
        {
            using (SynapseServer server = new SynapseServer(int.Parse(args[0]), args.Length > 1 ? args[1] : null))
            {
                Console.WriteLine("Synapse 5 stand-in listening on " + server.BaseUrl);
                Thread.Sleep(Timeout.Infinite);
            }
        }

        void Serve()
        {
            while (m_listener.IsListening)
            {
                HttpListenerContext context;
                try { context = m_listener.GetContext(); }
                catch (Exception) { return; }
                try
                {
                    Handle(context.Request, context.Response);
                }
                catch (Exception e)
                {
                    Send(context.Response, 500, "text/plain", e.Message);
                }
            }
        }

        static void Send(HttpListenerResponse response, int status, string contentType, object body)
        {
            byte[] bytes = body as byte[] ?? Encoding.UTF8.GetBytes(body is string ? (string)body : JsonConvert.SerializeObject(body));
            response.StatusCode = status;
            response.ContentType = contentType;
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }

        void Handle(HttpListenerRequest request, HttpListenerResponse response)
        {
            string path = request.Url.AbsolutePath;
            string body = new StreamReader(request.InputStream).ReadToEnd();
            string loginUrl = BaseUrl + "/WorkflowUI/Login?ReturnUrl=%2FWorkflowUI%2F";

            if (path == "/WorkflowUI/")
            {
                response.Redirect(loginUrl);
                response.Close();
                return;
            }
            if (path == "/WorkflowUI/Login")
            {
                JObject user = null;
                if (request.QueryString["winloginstatus"] == "requested")
                    user = (JObject)m_data["windowsUser"];
                else if (request.HttpMethod == "POST")
                {
                    var form = HttpUtility.ParseQueryString(body);
                    if (m_antiForgery.Remove(form[AntiForgeryName] ?? ""))
                        user = m_data["users"].Cast<JObject>().FirstOrDefault(u => (string)u["userName"] == form["username"] && (string)u["password"] == form["password"]);
                }
                Send(response, 200, "text/html", user != null ? TokenPage(user) : LoginPage());
                return;
            }

            Cookie cookie = request.Cookies["ffat"];
            JObject signedIn;
            if (cookie == null || !m_signedIn.TryGetValue(cookie.Value, out signedIn))
            {
                Send(response, 401, "text/plain", "Unauthorized");
                return;
            }
            var query = request.QueryString;
            switch (path)
            {
                case "/ViewerService/api/debug/UserInfo":
                    Send(response, 200, "application/json", new JObject(signedIn.Properties().Where(p => p.Name != "password")));
                    return;
                case "/ViewerService/api/debug/dicom":
                    JObject dicomStudy = Study(query["StudyUid"]);
                    JObject series = dicomStudy == null ? null : dicomStudy["series"].Cast<JObject>().FirstOrDefault(s => (string)s["iuid"] == query["SeriesUid"]);
                    if (series == null || !series["objects"].Values<string>().Contains(query["ObjectUid"]))
                        break;
                    Send(response, 200, "application/dicom", Dicom(query["StudyUid"], query["SeriesUid"], query["ObjectUid"]));
                    return;
                case "/ViewerService/api/study":
                    JObject study = Study(query["StudyUid"]);
                    JArray studies = study == null ? new JArray() : new JArray(new JObject(
                        new JProperty("iuid", study["iuid"]), new JProperty("risEuid", study["risStudyEUID"]),
                        new JProperty("patientName", study["patientName"]), new JProperty("series", study["series"])));
                    Send(response, 200, "application/json", new JObject(new JProperty("studies", studies)));
                    return;
                case "/api/WorkflowEngine/Study/GetStudyByIuid":
                    JObject wfStudy = Study(query["iuid"]);
                    if (wfStudy == null || (string)wfStudy["dataSource"] != query["dataSource"])
                        break;
                    Send(response, 200, "application/json", Record(wfStudy));
                    return;
                case "/api/WorkflowEngine/Report":
                    JObject reported = Study(query["StudyIuid"]);
                    JArray reports = reported == null ? new JArray() : new JArray(new JObject(new JProperty("ReportText", reported["reportText"])));
                    Send(response, 200, "application/json", new JObject(new JProperty("Records", reports)));
                    return;
                case "/api/WorkflowEngine/Worklist/Query":
                    string sessionId = Guid.NewGuid().ToString("N");
                    m_sessions[sessionId] = (JArray)JObject.Parse(body)["SelectorRules"];
                    Send(response, 200, "application/json", new JObject(new JProperty("SessionID", sessionId)));
                    return;
                case "/api/WorkflowEngine/Worklist/Retrieve":
                    JArray rules;
                    if (!m_sessions.TryGetValue((string)JObject.Parse(body)["SessionID"] ?? "", out rules))
                        break;
                    IEnumerable<JObject> records = m_data["studies"].Select(s => Record((JObject)s))
                        .Where(r => rules.All(rule => (string)rule["match"] == "match" && (string)r[(string)rule["name"]] == (string)rule["value"]));
                    Send(response, 200, "application/json", new JObject(new JProperty("Records", new JArray(records))));
                    return;
            }
            Send(response, 404, "text/plain", "Not found");
        }

        JObject Study(string iuid)
        {
            return m_data["studies"].Cast<JObject>().FirstOrDefault(s => (string)s["iuid"] == iuid);
        }

        /// <summary>The workflow engine's record of a study: its fields without its series and report.</summary>
        static JObject Record(JObject study)
        {
            return new JObject(study.Properties().Where(p => p.Name != "series" && p.Name != "reportText"));
        }

        string LoginPage()
        {
            string value = Guid.NewGuid().ToString("N");
            m_antiForgery.Add(value);
            string model = JsonConvert.SerializeObject(new { loginUrl = "/WorkflowUI/Login", antiForgery = new { name = AntiForgeryName, value } });
            return "<html><body>\n<script id='modelJson' type='application/json'>" + HttpUtility.HtmlEncode(model) + "</script>\n</body></html>";
        }

        string TokenPage(JObject user)
        {
            string token = Guid.NewGuid().ToString("N");
            m_signedIn[token] = user;
            return "<html><body><form method='post' action='/WorkflowUI/'>\n<input type='hidden' name='access_token' value=\"" + token + "\" />\n</form></body></html>";
        }

        /// <summary>A DICOM Part 10 file in explicit VR little endian: preamble, DICM, file meta group, then the object's UIDs.</summary>
        static byte[] Dicom(string studyUid, string seriesUid, string objectUid)
        {
            MemoryStream meta = new MemoryStream();
            Element(meta, 0x0002, 0x0001, "OB", new byte[] { 0, 1 });
            Element(meta, 0x0002, 0x0003, "UI", Uid(objectUid));
            Element(meta, 0x0002, 0x0010, "UI", Uid("1.2.840.10008.1.2.1"));
            MemoryStream file = new MemoryStream();
            file.Write(new byte[128], 0, 128);
            file.Write(Encoding.ASCII.GetBytes("DICM"), 0, 4);
            Element(file, 0x0002, 0x0000, "UL", BitConverter.GetBytes((uint)meta.Length));
            meta.WriteTo(file);
            Element(file, 0x0008, 0x0018, "UI", Uid(objectUid));
            Element(file, 0x0020, 0x000D, "UI", Uid(studyUid));
            Element(file, 0x0020, 0x000E, "UI", Uid(seriesUid));
            return file.ToArray();
        }

        static byte[] Uid(string uid)
        {
            return Encoding.ASCII.GetBytes(uid.Length % 2 == 0 ? uid : uid + "\0");
        }

        static void Element(Stream stream, ushort group, ushort element, string vr, byte[] value)
        {
            BinaryWriter writer = new BinaryWriter(stream);
            writer.Write(group);
            writer.Write(element);
            writer.Write(Encoding.ASCII.GetBytes(vr));
            if (vr == "OB")
            {
                writer.Write((ushort)0);
                writer.Write((uint)value.Length);
            }
            else
                writer.Write((ushort)value.Length);
            writer.Write(value);
            writer.Flush();
        }
    }
}
