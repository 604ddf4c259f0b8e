using Xunit;

// Job 1 through the started site: the seeded administrator logs in; a wrong password shows the error text.
public class SiteLoginTests
{
    [Fact]
    public void AdministratorLogsInAndWrongPasswordIsRefused()
    {
        var wrong = new Site();
        Assert.Contains("Wrong user name or password", wrong.Login("admin", "nope"));

        var site = new Site();
        site.Login("admin", "admin");
        Assert.EndsWith("/Default.aspx", site.Url.AbsolutePath);
        Assert.Contains("btnExit", site.Html);
    }
}
