using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Web;
using System.Web.Hosting;

// Serves requests to a copy of site/ inside an ASP.NET application domain, as the site joins the
// pages, keeping the session cookie between requests as a browser (or curl -b) does.
public class SiteRunner : MarshalByRefObject
{
    string cookie;
    CultureInfo culture;

    public static SiteRunner Start(string root)
    {
        return (SiteRunner)ApplicationHost.CreateApplicationHost(typeof(SiteRunner), "/", root);
    }

    public override object InitializeLifetimeService() { return null; }

    // the culture the following requests run in; null: the machine's
    public void SetCulture(string name) { culture = name == null ? null : new CultureInfo(name); }

    public byte[] Get(string page, string query, out string contentType)
    {
        Request r = new Request(page, query, cookie);
        // on a thread of its own: a page's Response.End aborts the thread that runs it
        new Thread(() => { if (culture != null) Thread.CurrentThread.CurrentCulture = culture; HttpRuntime.ProcessRequest(r); }).Start();
        r.Done.WaitOne();
        if (r.SetCookie != null) cookie = r.SetCookie;
        contentType = r.ContentType;
        return r.Body.ToArray();
    }

    class Request : SimpleWorkerRequest
    {
        public MemoryStream Body = new MemoryStream();
        public ManualResetEvent Done = new ManualResetEvent(false);
        public string ContentType, SetCookie;
        string path, pathInfo, cookie;

        // "CasJobs.asmx/SubmitShortJob" is the file CasJobs.asmx with the path info /SubmitShortJob
        public Request(string page, string query, string cookie) : base(page, query, TextWriter.Null)
        {
            int i = page.IndexOf(".asmx/");
            path = "/" + (i < 0 ? page : page.Substring(0, i + 5));
            pathInfo = i < 0 ? "" : page.Substring(i + 5);
            this.cookie = cookie;
        }

        public override string GetUriPath() { return path + pathInfo; }
        public override string GetFilePath() { return path; }
        public override string GetPathInfo() { return pathInfo; }
        public override string GetFilePathTranslated() { return Path.Combine(HttpRuntime.AppDomainAppPath, path.Substring(1)); }
        public override string GetKnownRequestHeader(int index) { return index == HeaderCookie ? cookie : base.GetKnownRequestHeader(index); }
        public override void SendKnownResponseHeader(int index, string value) { Header(GetKnownResponseHeaderName(index), value); }
        public override void SendUnknownResponseHeader(string name, string value) { Header(name, value); }
        public override void SendResponseFromMemory(byte[] data, int length) { Body.Write(data, 0, length); }
        public override void EndOfRequest() { Done.Set(); }

        void Header(string name, string value)
        {
            if (name == "Content-Type") ContentType = value;
            if (name == "Set-Cookie") SetCookie = value.Split(';')[0];
        }
    }
}
