/*
 * Checks shared helpers: localized text lookup with its fallbacks, how a request's language is
 * chosen, the URL-safe encryption of time stamps, and minute differences between dates. The
 * language test runs its fake HTTP requests in a separate application domain and reads the result
 * back through domain data.
 */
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
        // An unknown language such as xx falls back to the English text, and a missing key comes
        // back as the key itself.
        Assert.Equal("Status", ResourceManager.GetString("Active", "en-us"));
        Assert.Equal("状态", ResourceManager.GetString("Active", "zh-cn"));
        Assert.Equal("Status", ResourceManager.GetString("Active", "xx"));
        Assert.Equal("NoSuchKey", ResourceManager.GetString("NoSuchKey", "zh-cn"));
    }

    // Under Mono, System.Web (HttpContext.Current, HttpUtility) turns ConfigurationManager to web configuration for
    // the whole AppDomain (NHibernate then finds no settings), so the fake requests run in a domain of their own.
    [Fact]
    public void LanguageFromCookieThenSessionThenDefault()
    {
        // The cookie wins over the session, and the session wins over the configured default,
        // which is lowercased before comparing.
        string expected = "zh-cn zh-cn " + new SupervSettingsBLL().GetDefaultLanguage().ToLower();
        AppDomain domain = AppDomain.CreateDomain("web", null, AppDomain.CurrentDomain.SetupInformation);
        try
        {
            domain.DoCallBack(Languages);
            // Only the joined string crosses back from the other domain, and Unload in finally
            // discards that domain even when the test fails.
            Assert.Equal(expected, domain.GetData("languages"));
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
        // A bare request with a writable in-process session; HttpContext.Current has to be set
        // because InitLanguage reads the ambient context.
        HttpContext context = new HttpContext(new HttpRequest("", "http://localhost/", ""), new HttpResponse(TextWriter.Null));
        SessionStateUtility.AddHttpSessionStateToContext(context, new HttpSessionStateContainer("s", new SessionStateItemCollection(),
            new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
        if (cookie != null) context.Request.Cookies.Add(new HttpCookie("SuperVLanguage", cookie));
        if (session != null) context.Session["Language"] = session;
        HttpContext.Current = context;
        return Utilities.InitLanguage();
    }

    [Fact]
    public void EncryptedTimeStampIsUrlSafeAndDecrypts()
    {
        // MeetingService.GetMeetingRoomUrl puts it in a query string; MeetingRoom.aspx decrypts it
        EncryptAndDecrypt des = new EncryptAndDecrypt();
        // Sixty different seconds give sixty ciphertexts. Each must use only letters, digits, _
        // and - and must decrypt to the same text.
        for (int i = 0; i < 60; i++)
        {
            string time = new DateTime(2024, 1, 1, 9, 0, i).ToString();
            string encrypted = des.Encrypt(time, "<DesKey>");
            Assert.Matches("^[A-Za-z0-9_-]+$", encrypted);
            Assert.Equal(time, des.Decrypt(encrypted, "<DesKey>"));
        }
    }

    [Fact]
    public void DateDiffInMinutes()
    {
        // From 10:00:00 to 11:30:59 is 90 minutes and 59 seconds, and the leftover seconds must
        // not raise the count to 91.
        Assert.Equal(90, Convert.ToInt32(Utilities.DateDiff(new DateTime(2024, 1, 1, 10, 0, 0), new DateTime(2024, 1, 1, 11, 30, 59), "m")));
    }
}
