using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

// The site tests share one site and one database: they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// Drives the started site over HTTP as a browser does: cookies, the form's hidden fields, postbacks.
public class Site
{
    public const string Root = "http://127.0.0.1:8080/";
    // The local SMTP sink on 127.0.0.1:25 (the port the code sends to) keeps each mail as a file here.
    public const string MailDir = "/tmp/quarivia-mail";
    private static readonly object started = new object();
    private static bool running;
    private readonly CookieContainer cookies = new CookieContainer();
    public string Html { get; private set; }
    public Uri Url { get; private set; }
    public int Status { get; private set; }
    // The browser's User-Agent when set (the pages before the meeting client go on only in Internet Explorer).
    public string UserAgent { get; set; }

    // Another window of the same browser (same cookies), e.g. a popup's frame beside the page that opened it.
    public Site Window()
    {
        return new Site(cookies) { UserAgent = UserAgent };
    }

    private Site(CookieContainer shared)
    {
        cookies = shared;
    }

    // Starts the site with the README's start command unless it already answers.
    public Site()
    {
        lock (started)
        {
            if (!running && !Answers())
            {
                Process p = Process.Start(new ProcessStartInfo("bash", Path.Combine(Dir, "QuariVia", "start.sh")) { UseShellExecute = false });
                p.WaitForExit();
            }
            if (!running)
            {
                Directory.CreateDirectory(MailDir + "/cur"); Directory.CreateDirectory(MailDir + "/new"); Directory.CreateDirectory(MailDir + "/tmp");
                Process.Start(new ProcessStartInfo("bash", "-c \"ss -ltn | grep -q '127.0.0.1:25 ' || setsid /usr/bin/python3 -m aiosmtpd -n -l 127.0.0.1:25 -c aiosmtpd.handlers.Mailbox " + MailDir + " >/dev/null 2>&1 &\"") { UseShellExecute = false }).WaitForExit();
            }
            running = true;
        }
    }

    // The repository's root folder.
    public static string Dir
    {
        get
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "QuariVia.slnx"))) dir = Path.GetDirectoryName(dir);
            return dir;
        }
    }

    private static bool Answers()
    {
        try { ((HttpWebRequest)WebRequest.Create(Root + "Login.aspx")).GetResponse().Close(); return true; }
        catch (WebException) { return false; }
    }

    public string Get(string path)
    {
        return Send((HttpWebRequest)WebRequest.Create(new Uri(new Uri(Root), path)), null);
    }

    // Posts the current page's form back with its hidden fields, the given fields and the button that submits it.
    public string Post(string button, params string[] fields)
    {
        var form = new Dictionary<string, string>();
        foreach (Match m in Regex.Matches(Html, "<input[^>]*type=\"hidden\"[^>]*>"))
        {
            Match n = Regex.Match(m.Value, "name=\"([^\"]*)\""), v = Regex.Match(m.Value, "value=\"([^\"]*)\"");
            if (n.Success) form[WebUtility.HtmlDecode(n.Groups[1].Value)] = WebUtility.HtmlDecode(v.Groups[1].Value);
        }
        for (int i = 0; i + 1 < fields.Length; i += 2) form[fields[i]] = fields[i + 1];
        if (button != null) form[button] = "x";
        var body = new StringBuilder();
        foreach (var kv in form) body.Append(Uri.EscapeDataString(kv.Key)).Append('=').Append(Uri.EscapeDataString(kv.Value ?? "")).Append('&');
        Match action = Regex.Match(Html, "<form[^>]*action=\"([^\"]*)\"");
        var request = (HttpWebRequest)WebRequest.Create(new Uri(Url, WebUtility.HtmlDecode(action.Groups[1].Value)));
        request.Method = "POST";
        request.ContentType = "application/x-www-form-urlencoded";
        return Send(request, Encoding.UTF8.GetBytes(body.ToString()));
    }

    private string Send(HttpWebRequest request, byte[] body)
    {
        request.CookieContainer = cookies;
        request.UserAgent = UserAgent;
        if (body != null) using (Stream s = request.GetRequestStream()) s.Write(body, 0, body.Length);
        HttpWebResponse response;
        try { response = (HttpWebResponse)request.GetResponse(); }
        catch (WebException e) when (e.Response != null) { response = (HttpWebResponse)e.Response; }
        using (response)
        using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
        {
            Url = response.ResponseUri;
            Status = (int)response.StatusCode;
            return Html = reader.ReadToEnd();
        }
    }

    // The mails the sink has received that mention the given text.
    public static List<string> Mails(string text)
    {
        var found = new List<string>();
        foreach (string f in Directory.GetFiles(MailDir + "/new"))
        {
            string mail = File.ReadAllText(f);
            if (mail.Contains(text)) found.Add(mail);
        }
        return found;
    }

    // Posts the current page's form as multipart/form-data with one file, as a file input sends it.
    public string PostFile(string button, string fileField, string fileName, byte[] file)
    {
        const string b = "b0undary";
        var body = new MemoryStream();
        Action<string> w = t => { byte[] x = Encoding.UTF8.GetBytes(t); body.Write(x, 0, x.Length); };
        foreach (Match m in Regex.Matches(Html, "<input[^>]*type=\"hidden\"[^>]*>"))
        {
            Match n = Regex.Match(m.Value, "name=\"([^\"]*)\""), v = Regex.Match(m.Value, "value=\"([^\"]*)\"");
            if (n.Success) w("--" + b + "\r\nContent-Disposition: form-data; name=\"" + WebUtility.HtmlDecode(n.Groups[1].Value) + "\"\r\n\r\n" + WebUtility.HtmlDecode(v.Groups[1].Value) + "\r\n");
        }
        w("--" + b + "\r\nContent-Disposition: form-data; name=\"" + button + "\"\r\n\r\nx\r\n");
        w("--" + b + "\r\nContent-Disposition: form-data; name=\"" + fileField + "\"; filename=\"" + fileName + "\"\r\nContent-Type: application/octet-stream\r\n\r\n");
        body.Write(file, 0, file.Length);
        w("\r\n--" + b + "--\r\n");
        Match action = Regex.Match(Html, "<form[^>]*action=\"([^\"]*)\"");
        var request = (HttpWebRequest)WebRequest.Create(new Uri(Url, WebUtility.HtmlDecode(action.Groups[1].Value)));
        request.Method = "POST";
        request.ContentType = "multipart/form-data; boundary=" + b;
        return Send(request, body.ToArray());
    }

    public string Login(string user, string password)
    {
        Get("Login.aspx");
        const string c = "ctl00$ContentPlaceHolder1$UserLoginControl1$";
        return Post(c + "btnSubmit", c + "txtUserName", user, c + "txtPassword", password);
    }
}
