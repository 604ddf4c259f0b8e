/*
 * Drives a Site object through login, menu, logout and phone-entrance requests, checking the
 * returned HTML and the final URL after each request. Each test creates its own Site instances.
 */
using Xunit;

// Logging in through the started site: by name and alias, refusals with their texts, log out, phone login.
public class SiteLoginTests
{
    [Fact]
    public void AdministratorLogsInAndWrongPasswordIsRefused()
    {
        // This Site is kept apart from the one that logs in successfully below.
        var wrong = new Site();
        Assert.Contains("Wrong user name or password", wrong.Login("admin", "nope"));
        // A single request with an empty name and password must show both messages.
        string empty = wrong.Login("", "");
        Assert.Contains("Please enter the user name", empty);
        Assert.Contains("Please enter the password", empty);

        var site = new Site();
        site.Login("admin", "admin");
        Assert.EndsWith("/Default.aspx", site.Url.AbsolutePath);
        Assert.Contains("btnExit", site.Html);
        // A menu header's text collapses it, in the user menu and in the admin menu.
        Assert.Contains("alt=\"Expand Meetings\"", site.Post(null, "__EVENTTARGET", "ctl00$MainMenu$tvMenu", "__EVENTARGUMENT", "sel|0"));
        // The admin menu is checked on the settings page, where the post targets that menu's own
        // tree control.
        site.Get("Settings/SystemSettings.aspx");
        Assert.Contains("alt=\"Expand Organisation\"", site.Post(null, "__EVENTTARGET", "ctl00$AdminMenuControl1$tvMenu", "__EVENTARGUMENT", "sel|0"));
    }

    [Fact]
    public void AliasLogsInAndOutAndOnThePhone()
    {
        var site = new Site();
        Assert.Contains("Welcome, admin", site.Login("Administrator", "admin"));
        Assert.DoesNotContain("Welcome, admin", site.Post(null, "__EVENTTARGET", "ctl00$TopControl1$lbtExit"));
        // After logging out, asking for a personal page must land on Login.aspx.
        site.Get("Users/PersonalInfo.aspx");
        Assert.EndsWith("/Login.aspx", site.Url.AbsolutePath);

        site.Get("Phone.aspx");
        const string p = "PhoneUserLoginControl1$";
        // Post's first argument names the submitting button, and the field name and value pairs
        // follow it.
        site.Post(p + "btnSubmit", p + "txtUserName", "admin", p + "txtPassword", "admin");
        Assert.EndsWith("/SelectPhoneEntrance.aspx", site.Url.AbsolutePath);
        Assert.Contains("#EXTM3U", site.Post("btnApple"));
        // The entrance page is fetched again because the previous post returned a playlist, not
        // that page.
        site.Get("SelectPhoneEntrance.aspx");
        Assert.Contains("<asx", site.Post("btnLenovo"));
    }
}
