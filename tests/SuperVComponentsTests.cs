using System;
using System.IO;
using System.Web;
using System.Web.SessionState;
using BLL;
using SuperVComponents;
using Xunit;

public class SuperVComponentsTests
{
    [Fact]
    public void TextsPerLanguageMissingKeyGivesKey()
    {
        Assert.Equal("Abstain", ResourceManager.GetString("Abstain", "en-us"));
        Assert.Equal("弃权", ResourceManager.GetString("Abstain", "zh-cn"));
        Assert.Equal("Abstain", ResourceManager.GetString("Abstain", "xx"));
        Assert.Equal("NoSuchKey", ResourceManager.GetString("NoSuchKey", "zh-cn"));
    }

    // Under Mono, setting HttpContext.Current turns ConfigurationManager to web configuration for the whole
    // AppDomain (NHibernate then finds no settings), so the fake requests run in a domain of their own.
    [Fact]
    public void LanguageFromCookieThenSessionThenDefault()
    {
        AppDomain domain = AppDomain.CreateDomain("web", null, AppDomain.CurrentDomain.SetupInformation);
        try
        {
            domain.DoCallBack(Languages);
            Assert.Equal("zh-cn zh-cn " + new SupervSettingsBLL().GetDefaultLanguage().ToLower(), domain.GetData("languages"));
        }
        finally { AppDomain.Unload(domain); }
    }

    private static void Languages()
    {
        new SupervSettingsBLL().GetDefaultLanguage(); // builds the session factory while configuration still reads App.config
        AppDomain.CurrentDomain.SetData("languages", Language("zh-cn", "en-us") + " " + Language(null, "zh-cn") + " " + Language(null, null));
    }

    private static string Language(string cookie, string session)
    {
        HttpContext context = new HttpContext(new HttpRequest("", "http://localhost/", ""), new HttpResponse(TextWriter.Null));
        SessionStateUtility.AddHttpSessionStateToContext(context, new HttpSessionStateContainer("s", new SessionStateItemCollection(),
            new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
        if (cookie != null) context.Request.Cookies.Add(new HttpCookie("SuperVLanguage", cookie));
        if (session != null) context.Session["Language"] = session;
        HttpContext.Current = context;
        return Utilities.InitLanguage();
    }

    [Fact]
    public void EncryptedTimeStampSurvivesQueryStringAndDecrypts()
    {
        EncryptAndDecrypt des = new EncryptAndDecrypt();
        for (int i = 0; i < 60; i++)
        {
            string time = new DateTime(2024, 1, 1, 9, 0, i).ToString();
            string url = "roomId=1&timeStamp=" + des.Encrypt(time, "<DesKey>") + "&userName=a";
            Assert.Equal(time, des.Decrypt(HttpUtility.ParseQueryString(url)["timeStamp"], "<DesKey>"));
        }
    }

    [Fact]
    public void DateDiffInMinutes()
    {
        Assert.Equal(90, Convert.ToInt32(Utilities.DateDiff(new DateTime(2024, 1, 1, 10, 0, 0), new DateTime(2024, 1, 1, 11, 30, 59), "m")));
    }
}
