/*
 * Logs in to a web application server, then calls its workflow and viewer HTTP APIs using the
 * token it gets back. One of the two SetAccessToken overloads, or SetAccessTokenEnvironment, must
 * succeed first: they set the base URL and the "ffat=" cookie string that later requests send.
 * WebGet, WebPost and WebPostJson each attach that string as a raw Cookie header on a fresh
 * WebClient, while TestUserInfo uses the shared cookie container instead. Worklist searches take
 * two posts: a Query that returns a SessionID, then a Retrieve that sends the same search plus
 * that SessionID.
 */
using System;
using System.Dynamic;
using System.IO;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using Newtonsoft.Json;

namespace Synapse5Lib
{
    public class Synapse5
    {
        /// <summary>
        /// Holds the ffat cookie for the base URL; only TestUserInfo reads it.
        /// </summary>
        CookieContainer ffatCookieContainer;
        /// <summary>
        /// Full cookie header text in the form "ffat=&lt;token&gt;", not the bare token; null until
        /// a login succeeds.
        /// </summary>
        string access_token;
        /// <summary>
        /// Relative paths given to the request methods start with "/" and are appended to this as
        /// plain text.
        /// </summary>
        string baseURL;

        public Synapse5()
        {
             ffatCookieContainer = new CookieContainer();
        }




        public bool SetAccessToken(string url)
        {

            // Any exception from either request is caught and reported as false, with baseURL
            // already updated.
            try
            {
                baseURL = url;
                HttpWebRequest httpWReq = (HttpWebRequest)WebRequest.Create(baseURL+"/WorkflowUI/");
                // Redirects are turned off so the login URL can be read from the Location header
                // instead of being followed.
                httpWReq.AllowAutoRedirect = false;
                httpWReq.CookieContainer = new CookieContainer();
                HttpWebResponse respWReq = (HttpWebResponse)httpWReq.GetResponse();
                // The parameter is joined with "&", so the redirect URL is assumed to already
                // carry a query string.
                String redirectURL = respWReq.Headers["Location"] + "&winloginstatus=requested";
                respWReq.Close();

                HttpWebRequest httpWReq2 = (HttpWebRequest)WebRequest.Create(redirectURL);
                // Signs the second request in with the current process's Windows credentials.
                httpWReq2.Credentials = CredentialCache.DefaultCredentials;

                // Reusing the first request's container sends back any cookies set during the
                // redirect.
                httpWReq2.CookieContainer = httpWReq.CookieContainer;
                HttpWebResponse respWReq2 = (HttpWebResponse)httpWReq2.GetResponse();

                StreamReader readerResponse = new StreamReader(respWReq2.GetResponseStream());
                string test = readerResponse.ReadToEnd();
                respWReq2.Close();

                // Non-greedy match on the first value="..." after the text access_token; for
                // example, name="access_token" value="abc" yields abc.
                Regex RE = new Regex("access_token.*?value=\"(.*?)\"");
                Match m = RE.Match(test);
                if (!m.Success)
                    return false;
                access_token = "ffat=" + m.Groups[1].Value;
                // The ffat cookie is also stored in the container for the base URL host, which
                // TestUserInfo relies on.
                ffatCookieContainer.SetCookies(new Uri(baseURL), access_token);
                return true;
            }
            catch (Exception e)
            {
                return false;
            }

        }



        public bool SetAccessToken(string url,string username,string password)
        {

            try
            {
                baseURL = url;
                // Redirects are followed here, so respWReq.ResponseUri is the final login page
                // that the form is posted back to.
                HttpWebRequest httpWReq = (HttpWebRequest)WebRequest.Create(baseURL + "/WorkflowUI/");
                httpWReq.CookieContainer = new CookieContainer();
                HttpWebResponse respWReq = (HttpWebResponse)httpWReq.GetResponse();

                StreamReader readerResp = new System.IO.StreamReader(respWReq.GetResponseStream());
                string datapageHTML = readerResp.ReadToEnd();
                respWReq.Close();
                // Singleline lets . span newlines, so a multi-line JSON model inside the script
                // tag is captured whole.
                Regex RE = new Regex("<script id='modelJson'.*?>(.*?)</script>", RegexOptions.Singleline);
                Match m = RE.Match(datapageHTML);
                if (!m.Success)
                    return false;
                // The embedded JSON is HTML-encoded in the page and must be decoded before
                // parsing.
                string jsonPayload = HttpUtility.HtmlDecode(m.Groups[1].Value);

                HttpWebRequest httpWReq2 = (HttpWebRequest)HttpWebRequest.Create(respWReq.ResponseUri);
                // Shares cookies with the first request so the antiforgery value matches the
                // session it was issued for.
                httpWReq2.CookieContainer = httpWReq.CookieContainer;
                httpWReq2.Method = "POST";
                httpWReq2.ContentType = "application/x-www-form-urlencoded";

                string str = "username=" + HttpUtility.UrlEncode(username) + "&password=" + HttpUtility.UrlEncode(password);

                dynamic modelData = Newtonsoft.Json.JsonConvert.DeserializeObject(jsonPayload);
                // Adds the antiforgery field using the name and value from the page model; unlike
                // username and password, these are not URL-encoded.
                str += "&" + (string)modelData.antiForgery.name;
                str += ("=" + modelData.antiForgery.value);

                // ContentLength is set to the encoded byte count before the body is written.
                byte[] bytes = Encoding.ASCII.GetBytes(str);
                httpWReq2.ContentLength = bytes.Length;
                Stream stream = httpWReq2.GetRequestStream();
                stream.Write(bytes, 0, bytes.Length);
                stream.Close();

                respWReq = (HttpWebResponse)httpWReq2.GetResponse();
                readerResp = new StreamReader(respWReq.GetResponseStream());
                string test = readerResp.ReadToEnd();
                respWReq.Close();

                // Same token scraping as the Windows login, applied to the page returned after the
                // form post.
                RE = new Regex("access_token.*?value=\"(.*?)\"");
                m = RE.Match(test);
                if (!m.Success)
                    return false;
                access_token = "ffat=" + m.Groups[1].Value;
                ffatCookieContainer.SetCookies(new Uri(baseURL), access_token);
                return true;
            }
            catch (Exception e)
            {
                return false;
            }

        }



        public bool SetAccessTokenEnvironment(string url)
        {
            // Expects the Base64 of ASCII text "username|password".
            var str = Environment.GetEnvironmentVariable("SYNLOGIN");
            if (str != null)
            {
                // This is outside any try block, so a value that is not valid Base64 throws
                // FormatException instead of returning false.
                var bytes = Convert.FromBase64String(str);
                var str2 = Encoding.ASCII.GetString(bytes);
                // A limit of 2 keeps later bars in the password, so "user|a|b" gives "user" and
                // "a|b"; text with no bar gives one part and returns false without contacting the
                // server.
                var parts2 = str2.Split(new[] { '|' }, 2);
                return parts2.Length == 2 && SetAccessToken(url, parts2[0], parts2[1]);
            }
            return false;


        }





















        public string WebGet(string relativeURL)
        {
            // A new WebClient is made for each call, so no cookies carry over between calls; the
            // token is sent as a literal Cookie header.
            WebClient wc = new WebClient();
            wc.Headers.Add(HttpRequestHeader.Cookie, access_token);

            return wc.DownloadString(baseURL + relativeURL);
        }


        public string WebPost(string relativeURL, string param)
        {
            WebClient wc = new WebClient();
            wc.Headers.Add(HttpRequestHeader.Cookie, access_token);

            // UploadString posts the text as-is without setting a Content-Type; WebPostJson is the
            // method that sends JSON.
            return wc.UploadString(baseURL + relativeURL, param);
        }


        public dynamic WebPostJson(string relativeURL, string param)
        {
            WebClient wc = new WebClient();
            wc.Headers[HttpRequestHeader.ContentType] = "application/json";
            wc.Headers.Add(HttpRequestHeader.Cookie, access_token);

            var res = wc.UploadString(baseURL + relativeURL, param);
            // With no target type, the result is a Newtonsoft token that callers read dynamically.
            var jsonres = Newtonsoft.Json.JsonConvert.DeserializeObject(res);


            return (jsonres);
        }

        public void TestUserInfo()
        {
            Uri address = new Uri(baseURL + "/ViewerService/api/debug/UserInfo");

            // Create the web request  
            HttpWebRequest request = WebRequest.Create(address) as HttpWebRequest;

            // Uses the container filled by SetAccessToken rather than the access_token header.
            request.CookieContainer = ffatCookieContainer;
           
            // Get response  
            using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
            {
                // Get the response stream  
                using (Stream dataStream = response.GetResponseStream())
                {
                    StreamReader reader = new StreamReader(dataStream);
                    Console.WriteLine(reader.ReadToEnd());
                }
            }
        }

        public void TestUserInfo2()
        {
          // Calls the same endpoint as TestUserInfo, but authenticates through WebGet's Cookie
          // header.
          Console.WriteLine  (WebGet("/ViewerService/api/debug/UserInfo"));
        }


        public void GetDicom(string studyuid, string seriesuid, string objectuid,string filename)
        {
            WebClient wc = new WebClient();
            wc.Headers.Add(HttpRequestHeader.Cookie, access_token);
            // WebClient appends these as query parameters, and DownloadFile writes the response
            // body to filename.
            wc.QueryString.Add("StudyUid", studyuid);
            wc.QueryString.Add("SeriesUid", seriesuid);
            wc.QueryString.Add("ObjectUid", objectuid);
            wc.DownloadFile(baseURL+"/ViewerService/api/debug/dicom", filename);
        }


        public dynamic GetStudyDetails(string uid)
        {
            var resp = WebGet("/ViewerService/api/study?StudyUid=" + uid);
            dynamic jsonstudy = Newtonsoft.Json.JsonConvert.DeserializeObject(resp);
            // Returns only the first study; an empty studies array throws.
            return jsonstudy.studies[0];
        }


        public dynamic  GetWFStudyDetails(string uid,string datasource)
        {
            var resp= WebGet("/api/WorkflowEngine/Study/GetStudyByIuid?iuid=" + uid + "&dataSource="+ datasource);
            var jsonresp = Newtonsoft.Json.JsonConvert.DeserializeObject(resp);
            return jsonresp;
        }

        public string GetReport(string uid)
        {
            var resp = WebGet("/api/WorkflowEngine/Report?StudyIuid=" + uid);
            dynamic jsonresp = Newtonsoft.Json.JsonConvert.DeserializeObject(resp);
            // Returns the first record's ReportText as a string; throws when there are no records.
            return (string)(jsonresp.Records[0].ReportText);
        }


        ///// QUERY 

        public dynamic GetFiltered(dynamic fobj)
        {
            // The Query call registers this search and returns the SessionID that the Retrieve
            // call needs.
            string searchstring = Newtonsoft.Json.JsonConvert.SerializeObject(fobj);
            var rr = WebPostJson("/api/WorkflowEngine/Worklist/Query?identifier=/Synapse/All%20Studies", searchstring);
            // The round trip through ExpandoObject lets SessionID be added to whatever shape the
            // caller passed.
            dynamic search = Newtonsoft.Json.JsonConvert.DeserializeObject<ExpandoObject>(searchstring);
            search.SessionID = rr.SessionID;
            searchstring = Newtonsoft.Json.JsonConvert.SerializeObject(search);
            rr= WebPostJson("/api/WorkflowEngine/Worklist/Retrieve?identifier=/Synapse/All%20Studies",searchstring);
            return rr;
        }


        public dynamic GetAccession(string acc)
        {

            // Builds a single selector rule on risStudyEUID, using the "match" operator and the
            // given value.
            var query = new
            {

                SelectorRules = new[] {
                          new {
                              name = "risStudyEUID",
                              match = "match",
                              value = acc
                          },

                 }

            };

            var searchstring = Newtonsoft.Json.JsonConvert.SerializeObject(query);
            var rr = WebPostJson("/api/WorkflowEngine/Worklist/Query?identifier=/Synapse/All%20Studies", searchstring);
            // Same Query-then-Retrieve sequence as GetFiltered; only the first record is returned,
            // so a search with no hits throws.
            dynamic search = Newtonsoft.Json.JsonConvert.DeserializeObject<ExpandoObject>(searchstring);
            search.SessionID = rr.SessionID;
            searchstring = Newtonsoft.Json.JsonConvert.SerializeObject(search);
            rr = WebPostJson("/api/WorkflowEngine/Worklist/Retrieve?identifier=/Synapse/All%20Studies", searchstring);
            return rr.Records[0];
        }

                                                    



        public void ListStudySeries(dynamic study)
        {
            // Expects a study with risEuid, iuid and a series collection whose items have num,
            // iuid and description.
            Console.WriteLine("{0} {1}", study.risEuid, study.iuid);
            Console.WriteLine("Number of series: {0}", study.series.Count);
            foreach (var sg in study.series)
                Console.WriteLine("{0} {1} {2}", sg.num, sg.iuid, sg.description);


        }
    }

}
