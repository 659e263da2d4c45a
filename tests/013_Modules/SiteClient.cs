using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using SupplyTrack.Tests.Start;
using Xunit;

namespace SupplyTrack.Tests.Modules
{
    /// <summary>The module tests share one running site (SiteFixture): they run one after another.</summary>
    [CollectionDefinition("Site")]
    public class SiteCollection : ICollectionFixture<SiteFixture>
    {
    }

    /// <summary>
    /// A signed-in browser on the running site: opens pages and posts their forms back as a browser does (the page's
    /// hidden fields, its inputs as rendered, the fields typed and the button pressed).
    /// </summary>
    public class SiteClient
    {
        const string Hash = "C063C70BEB61708E9C54129EC4ED0762BDCA34B9"; // the seeded user's password hash (seed.sql)
        readonly string baseUrl;
        readonly CookieContainer cookies = new CookieContainer();
        public string Url, Html;

        /// <summary>Signs in in the language whose dates the test types: Spanish (es-MX), or English (the sign-in page's first choice).</summary>
        public SiteClient(SiteFixture site, string login = "admin", string hash = Hash, string culture = "es-MX")
        {
            baseUrl = site.BaseUrl;
            Get("/WEB/Public/SignIn.aspx?company=1&login=" + login + "&hash=" + hash + "&auto=true&culture=" + culture);
        }

        public string Get(string path)
        {
            return Send(baseUrl + path, null);
        }

        /// <summary>Posts the last page's form: its fields as rendered, then the given ones (ids as rendered names or their last part).</summary>
        public string Post(IDictionary<string, string> typed, string eventTarget = null)
        {
            var fields = new Dictionary<string, string>();
            foreach (Match m in Regex.Matches(Html, "<input([^>]*)>", RegexOptions.IgnoreCase))
            {
                string name = Attr(m.Groups[1].Value, "name"), type = (Attr(m.Groups[1].Value, "type") ?? "text").ToLowerInvariant();
                if (name == null || type == "submit" || type == "button" || type == "image"
                    || ((type == "checkbox" || type == "radio") && !m.Groups[1].Value.Contains("checked")))
                    continue;
                fields[name] = WebUtility.HtmlDecode(Attr(m.Groups[1].Value, "value") ?? (type == "checkbox" || type == "radio" ? "on" : ""));
            }
            foreach (Match m in Regex.Matches(Html, "<select([^>]*)>(.*?)</select>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
            {
                string name = Attr(m.Groups[1].Value, "name");
                Match option = Regex.Match(m.Groups[2].Value, "<option[^>]*selected[^>]*>");
                if (!option.Success && !m.Groups[1].Value.Contains("multiple"))
                    option = Regex.Match(m.Groups[2].Value, "<option[^>]*>");
                if (name != null && option.Success) fields[name] = WebUtility.HtmlDecode(Attr(option.Value, "value") ?? "");
            }
            foreach (Match m in Regex.Matches(Html, "<textarea([^>]*)>(.*?)</textarea>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
            {
                string name = Attr(m.Groups[1].Value, "name");
                if (name != null) fields[name] = WebUtility.HtmlDecode(m.Groups[2].Value);
            }
            foreach (var t in typed)
                fields[FullName(t.Key)] = t.Value;
            if (eventTarget != null) fields["__EVENTTARGET"] = FullName(eventTarget);
            var body = new StringBuilder();
            foreach (var f in fields)
                body.Append(WebUtility.UrlEncode(f.Key) + "=" + WebUtility.UrlEncode(f.Value) + "&");
            Match action = Regex.Match(Html, "<form[^>]*action=\"([^\"]*)\"", RegexOptions.IgnoreCase);
            return Send(new Uri(new Uri(Url), WebUtility.HtmlDecode(action.Groups[1].Value)).ToString(), body.ToString());
        }

        /// <summary>The rendered name of a control: the name itself, or the field whose name ends with $id.</summary>
        public string FullName(string id)
        {
            if (id.StartsWith("__")) return id;
            Match m = Regex.Match(Html, "name=\"([^\"]*\\$" + Regex.Escape(id) + ")\"");
            return m.Success ? m.Groups[1].Value : id;
        }

        static string Attr(string tag, string name)
        {
            Match m = Regex.Match(tag, "\\b" + name + "=\"([^\"]*)\"", RegexOptions.IgnoreCase);
            return m.Success ? m.Groups[1].Value : null;
        }

        // Mono's ASP.NET now and then fails a request whose page ends it by a thread abort (Response.Redirect/End) with one
        // of these messages: the host's fault, not the page's; the browser's user would press again, and so does the client.
        internal static readonly string[] MonoAbortFailures = { "Unable to reset abort because no abort was requested", "Thread was being aborted" };

        string Send(string url, string post)
        {
            var watch = System.Diagnostics.Stopwatch.StartNew();
            HttpStatusCode status = SendOnce(ref url, ref post);
            for (int again = 0; again < 3 && Html.Contains("<title>Error 500</title>") && Array.Exists(MonoAbortFailures, Html.Contains); again++)
                status = SendOnce(ref url, ref post); // the request that failed: the page a POST redirected to is asked again, not posted to
            if (watch.Elapsed.TotalSeconds > 60) Console.WriteLine("slow answer (" + (int)watch.Elapsed.TotalSeconds + " s): " + url);
            Assert.True(status == HttpStatusCode.OK && !Html.Contains("<title>Error 500</title>"),
                url + ": " + (int)status + " " + Regex.Match(Html, "<h2[^>]*>(.*?)</h2>", RegexOptions.Singleline).Groups[1].Value);
            return Html;
        }

        /// <summary>Sends one request and follows its redirects; url and post end as the last request's.</summary>
        HttpStatusCode SendOnce(ref string url, ref string post)
        {
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.CookieContainer = cookies;
            request.AllowAutoRedirect = false;
            request.Timeout = request.ReadWriteTimeout = 600000; // as nginx waits for the site: a loaded machine's page can take minutes
            if (post != null)
            {
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                byte[] data = Encoding.UTF8.GetBytes(post);
                using (Stream s = request.GetRequestStream()) s.Write(data, 0, data.Length);
            }
            HttpWebResponse response;
            try { response = (HttpWebResponse)request.GetResponse(); }
            catch (WebException e) when (e.Response != null) { response = (HttpWebResponse)e.Response; }
            using (response)
            using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                Url = response.ResponseUri.ToString();
                Html = reader.ReadToEnd();
                string location = response.Headers["Location"];
                if ((int)response.StatusCode / 100 != 3 || location == null) return response.StatusCode;
                url = new Uri(response.ResponseUri, location).ToString();
                post = null;
            }
            return SendOnce(ref url, ref post);
        }
    }
}
