/*
 * Changes site-wide settings through the admin pages and checks that pages, web services and the
 * database reflect them. It covers site info, the logo, the file size cap, the test room, two
 * network cards, the mail server, the replay server, cascade roles, secondary servers, service
 * flags and their log, system information, the client version and the help files. Tests that
 * change stored rows read them first and write them back in finally. The collection below turns
 * off parallel runs, so no other test sees a setting half changed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using BLL;
using Model;
using Xunit;

// Site-wide settings change what every page shows: these tests run alone, after the others.
[CollectionDefinition("Settings", DisableParallelization = true)]
public class SettingsCollection { }

// System administration through the started site; each test puts the seed values back.
[Collection("Settings")]
public class SiteAdminTests
{
    /// <summary>
    /// Unique per run; used as site name, mail user, server name and meeting name, so each can be
    /// found again in the pages.
    /// </summary>
    private static readonly string N = "sa" + Guid.NewGuid().ToString("N").Substring(0, 6);
    /// <summary>
    /// Field-name prefixes of the server settings control and the mail server control.
    /// </summary>
    private const string S = "ctl00$ContentPlaceHolder1$ServerSettingsControl1$", Mail = "ctl00$ContentPlaceHolder1$EmailServerConfigControl1$";

    private static Site Admin()
    {
        var site = new Site();
        site.Login("admin", "admin");
        return site;
    }

    // The name of the row's check box in a list whose second cell is the given text.
    private static string Box(string html, string text)
    {
        // Captures the name attribute of a checkbox whose cell is followed directly by a cell
        // holding exactly text. text goes into the pattern unescaped, so it must hold no regex
        // characters. With no matching row the result is an empty string.
        return Regex.Match(html, "name=\"([^\"]+)\" /></td><td>" + text + "<").Groups[1].Value;
    }

    [Fact]
    public void SystemSettingsSavedShownAndUsedBySite()
    {
        var settings = new SupervSettingsBLL();
        // All settings rows are kept so finally can write each one back.
        IList seed = settings.GetAll(null, null);
        var rooms = new MeetingRoomBLL();
        // Records whether a test room already existed, so finally deletes only one that this test
        // created.
        bool testRoom = rooms.CheckTestMeeting();
        var site = Admin();
        try
        {
            site.Get("Settings/SystemSettings.aspx");
            // The saved default URL comes back in its field with a trailing slash added.
            site.Post(S + "btnSubmitSiteInfo", S + "txtSiteName", N, S + "txtSiteDescription", N + "d", S + "txtDefaultUrl", Site.Root + N, S + "drpLanguage", "zh-cn");
            Assert.Contains("value=\"" + Site.Root + N + "/\"", site.Html);
            // A new, logged-out Site sees the new title, the description and a Chinese label from
            // the default language just saved.
            string login = new Site().Get("Login.aspx");
            Assert.Contains(N + "\n</title>", login);
            Assert.Contains(N + "d", login);
            Assert.Contains("用户名", login);

            site.Get("Settings/UploadLogo.aspx");
            site.PostFile("UploadLogoControl1$btnUpload", "UploadLogoControl1$fuUploadLogo", "a.gif", new byte[] { 71, 73, 70, 56, 57, 97 });
            // GetLogo's path is used in two ways: without its first two characters it must appear
            // in an img src on Default.aspx, and without its first character it locates the
            // uploaded file that is deleted.
            string logo = settings.GetLogo();
            Assert.Contains("src=\"" + logo.Substring(2), site.Get("Default.aspx"));
            File.Delete(Site.Dir + "/QuariVia/src" + logo.Substring(1));

            site.Get("Settings/SystemSettings.aspx");
            // 15 is under the 20M cap, and both the size and the resource detection box are
            // checked back on the returned page.
            site.Post(S + "btnSubmit", S + "txtMaxFileSize", "15", S + "txtRootName", "QuariVia", S + "chkResourceDetect", "on");
            Assert.Matches("value=\"15\"[^>]*txtMaxFileSize", site.Html);
            Assert.Contains("chkResourceDetect\" checked", site.Html);
            // Enables the test room for 7 attendees with a duration of 15; the TestMeeting page
            // state must then show the 7.
            site.Post(S + "btnSubmitTestRoomSettings", S + "chkStartUse", "on", S + "ddlAttendeeCount", "7", S + "ddlContinue", "15");
            Assert.Contains("selected=\"selected\" value=\"7\"", site.Html);
            Assert.Matches("lblTestRoomState\">[^<]*7<br>", site.Get("Meeting/TestMeeting.aspx"));
            // "R&D " checks the encoding: the URL must end with R%26D, a + for the space, and
            // throughFirewall=0 for the false passed in.
            string testRoomUrl = WebServicesTests.Soap("MeetingService", "admin", "GetTestMeetingRoomUrl", "displayName", "R&D " + N, "directEnter", "false", "throughFirewall", "false");
            // The URL is built on the default URL saved above and carries the test room's ID.
            Assert.Contains(N + "/SuperVMeeting/MeetingRoom.aspx?roomId=" + rooms.GetTestRoomID(), testRoomUrl);
            Assert.EndsWith("&userName=R%26D+" + N + "&throughFirewall=0", testRoomUrl);

            site.Get("Settings/SystemSettings.aspx");
            // The checkbox change is posted as its own event before the two-card settings are
            // submitted.
            site.Post(null, "__EVENTTARGET", S + "chkUseTwoCard", S + "chkUseTwoCard", "on");
            site.Post(S + "btnSubmitTwoCardSettings", S + "chkUseTwoCard", "on", S + "txtServerAIP", "127.0.0.2", S + "txtServerBIP", "127.0.0.3", S + "txtServerAPort", "8081", S + "txtServerBPort", "");
            Assert.Contains("value=\"127.0.0.3\"", site.Html);
            // SpeedTest in English must name the first of the two addresses.
            Assert.Contains("Connection to 127.0.0.2", site.Get("SpeedTest.aspx?lg=en-us"));
        }
        finally
        {
            // Writing back every seed row undoes the settings changed above.
            foreach (SupervSettings s in seed) settings.update(s);
            if (!testRoom && rooms.CheckTestMeeting()) rooms.delete(rooms.GetTestRoomID());
        }
    }

    [Fact]
    public void MailServerSavedAfterTestMailReachesTheSink()
    {
        var servers = new MailServerBLL();
        MailServer seed = servers.GetMailServer();
        var site = Admin();
        try
        {
            site.Get("Settings/EmailServerConfiguration.aspx");
            site.Post(Mail + "btnSubmit", Mail + "txtMailServer", "127.0.0.1", Mail + "txtMailAddress", N + "@localhost.test", Mail + "txtPassword", N);
            Assert.NotEmpty(Site.Mails("To: " + N + "@localhost.test"));
            Assert.Equal(N, servers.GetMailServer().UserName);
            Assert.Contains("value=\"" + N + "\"", site.Get("Settings/EmailServerConfiguration.aspx"));
        }
        finally
        {
            servers.update(seed);
        }
    }

    [Fact]
    public void RefusedSettings()
    {
        var site = Admin();
        site.Get("Settings/SystemSettings.aspx");
        // 21 exceeds the 20M cap, is refused, and the stored size stays 20.
        Assert.Contains("cannot exceed 20M", site.Post(S + "btnSubmit", S + "txtMaxFileSize", "21", S + "txtRootName", "QuariVia"));
        Assert.Equal(20, new SupervSettingsBLL().GetMaxFileSize());

        site.Get("Settings/EmailServerConfiguration.aspx");
        Assert.Contains("could not be sent", site.Post(Mail + "btnSubmit", Mail + "txtMailServer", "127.0.0.2", Mail + "txtMailAddress", N + "@localhost.test", Mail + "txtPassword", N));
        Assert.NotEqual(N, new MailServerBLL().GetMailServer().UserName);

        // Outside the cascade test, which sets its own licence, role 1 is rendered disabled.
        Assert.Contains("disabled=\"disabled\" value=\"1\"", site.Get("Settings/CascadeServerConfiguration.aspx"));

        var servers = new CongserversBLL();
        // The name is added directly, so the page's add must report it as a duplicate.
        servers.AddSecondaryServer(N);
        try
        {
            site.Get("Settings/AddSecondaryServer.aspx");
            Assert.Contains("already exists", site.Post("AddSecondaryServerControl1$btnAddSecondaryServer", "AddSecondaryServerControl1$txtSecondaryServerName", N));
        }
        finally
        {
            // Removes every row with this node name, including any the page might have added.
            foreach (Congservers s in servers.GetAll("nodename = '" + N + "'", null)) servers.delete(s.Id);
        }
    }

    [Fact]
    public void ReplayServerPickedFromThisMachinesAddressesAndSaved()
    {
        const string c = "ctl00$ContentPlaceHolder1$ReplayServerConfigControl1$";
        var sys = new SysSettingBLL();
        TSysSetting seed = sys.GetVodSettings();
        var site = Admin();
        try
        {
            // Reads the first address in the page's radio list of this machine's addresses.
            string ip = Regex.Match(site.Get("Settings/ReplayServerConfiguration.aspx"), "name=\"" + Regex.Escape(c) + "rblIpList\" value=\"([^\"]+)\"").Groups[1].Value;
            // Selecting it posts back, and the returned page must copy it into txtVodServer.
            site.Post(null, "__EVENTTARGET", c + "rblIpList", c + "rblIpList", ip);
            Assert.Contains("value=\"" + ip + "\" name=\"" + c + "txtVodServer", site.Html);
            site.Post(c + "btnSubmit", c + "txtVodServer", ip);
            Assert.Equal(ip, sys.GetVodSettings().Vodip);
        }
        finally
        {
            sys.update(seed);
        }
    }

    [Fact]
    public void CascadeRolesSavedAndSecondaryServersAddedEditedDeleted()
    {
        const string c = "ctl00$ContentPlaceHolder1$CascadeServerConfigControl1$", l = "SecondaryServerControl1$";
        const string a = "AddSecondaryServerControl1$", u = "UpdateSecondaryServerControl1$";
        var functions = new FunctionListBLL();
        var nodes = new NodesettingBLL();
        Nodesetting seed = nodes.GetServerSetting();
        FunctionList cluster = functions.GetById("4"); // JILIAN
        cluster.Type = 1; // this test's own cascade licence
        functions.update(cluster);
        var site = Admin();
        try
        {
            site.Get("Settings/CascadeServerConfiguration.aspx");
            // Role 2 is picked by postback first, then submitted with main IP, port and virtual
            // path.
            site.Post(null, "__EVENTTARGET", c + "rblServerType", c + "rblServerType", "2", c + "txtServerName", N);
            site.Post(c + "btnSubmit", c + "rblServerType", "2", c + "txtServerName", N, c + "txtMainIP", "127.0.0.9", c + "txtMainPort", "8080", c + "txtVirtualPath", "v");
            Assert.Contains("Waiting.aspx?flag=2", site.Html);
            Nodesetting node = nodes.GetServerSetting();
            // The port and virtual path are stored together as "8080/v", and the role as "2".
            Assert.Equal(N + " 2 127.0.0.9 8080/v", node.Nodename + " " + node.Nodelevel + " " + node.Mainserverip + " " + node.Mainserveriisport);
            SupervServices flags = new SupervServicesBLL().GetServicesState();
            // Saving the role sets the state, do and reason flags to 2 2 2.
            Assert.Equal("2 2 2", flags.StateFlag + " " + flags.DoFlag + " " + flags.ReasonType);
            Assert.Contains("value=\"127.0.0.9\"", site.Get("Settings/CascadeServerConfiguration.aspx"));
            // Roles 1 and 0 follow; only role 1 shows the secondary-server link.
            foreach (string type in new[] { "1", "0" })
            {
                site.Post(null, "__EVENTTARGET", c + "rblServerType", c + "rblServerType", type, c + "txtServerName", N);
                site.Post(c + "btnSubmit", c + "rblServerType", type, c + "txtServerName", N);
                Assert.Equal(type, nodes.GetServerSetting().Nodelevel);
                Assert.Equal(type == "1", site.Get("Settings/CascadeServerConfiguration.aspx").Contains("hlkSecondaryServer\" href"));
            }

            site.Get("Settings/SecondaryServer.aspx");
            site.Post(l + "btnAdd");
            site.Post(a + "btnAddSecondaryServer", a + "txtSecondaryServerName", N);
            // Box finds the new row's checkbox by its name cell, and after the rename by N + "e".
            site.Post(l + "btnEdit", Box(site.Html, N), "on");
            site.Post(u + "btnUpdateSecondaryServer", u + "txtSecondaryServerName", N + "e");
            Assert.Contains(">" + N + "e<", site.Html);
            // No N remains after the delete, which also rules out N + "e".
            Assert.DoesNotContain(N, site.Post(l + "btnDelete", Box(site.Html, N + "e"), "on"));
        }
        finally
        {
            // Puts back the licence type, the node setting and the service flags that the role
            // saves changed.
            cluster.Type = 0;
            functions.update(cluster);
            nodes.update(seed);
            new SupervServicesBLL().ServicesCanBeOperate();
        }
    }

    [Fact]
    public void ServicesShownStoppedFlagsWrittenForTheWatchdogAndLogDeleted()
    {
        const string c = "ctl00$ContentPlaceHolder1$ServicesManageControl1$lvServicesList$ctl01$";
        var services = new SupervServicesBLL();
        Func<string> flags = () => { SupervServices s = services.GetServicesState(); return s.StateFlag + " " + s.DoFlag + " " + s.ReasonType; };
        var site = Admin();
        // With nothing running, four services show Stopped and the operate link is rendered
        // disabled.
        Assert.Equal(4, Regex.Matches(site.Get("Settings/ServicesDetail.aspx"), "StateData\">Stopped<").Count);
        Assert.Matches("disabled\"[^>]*lbtOperate", site.Get("Settings/ServicesManage.aspx"));

        // Stand-ins: processes under the services' names (the management service is the watchdog) and the MCU port.
        var running = new List<Process>();
        // bash copies /bin/sleep to /tmp under each name and execs it for 60 seconds, so a process
        // carries that name.
        foreach (string n in new[] { "SyroZaManagementService", "SyrozaMCUService", "SyrozaIMService", "SyrozaDataShareService", "SyrozaDataShareService2" })
            running.Add(Process.Start(new ProcessStartInfo("bash", "-c \"cp /bin/sleep /tmp/" + n + " && exec /tmp/" + n + " 60\"") { UseShellExecute = false }));
        var mcu = new TcpListener(IPAddress.Any, 10000);
        mcu.Start();
        try
        {
            // Gives the processes and the listener a second to come up before the page checks
            // them.
            Thread.Sleep(1000);
            site.Get("Settings/ServicesManage.aspx");
            // With everything running, operate writes flags 2 0 1; restart gives 2 2 1; with port
            // 10000 closed, operate gives 2 1 1.
            Assert.Contains("Waiting.aspx?flag=1", site.Post(null, "__EVENTTARGET", c + "lbtOperate"));
            Assert.Equal("2 0 1", flags());
            site.Post(null, "__EVENTTARGET", c + "lbtReStartServices");
            Assert.Equal("2 2 1", flags());
            mcu.Stop();
            site.Get("Settings/ServicesManage.aspx");
            site.Post(null, "__EVENTTARGET", c + "lbtOperate");
            Assert.Equal("2 1 1", flags());
        }
        finally
        {
            // Stopped again in case the test failed before the earlier Stop.
            mcu.Stop();
            foreach (Process p in running) p.Kill();
            services.ServicesCanBeOperate();
        }

        var log = new ServicesManageLogBLL();
        log.AddServicesManageLog(2, 2, DateTime.Now, 1); // as the watchdog records a restart
        Assert.Contains("<td>Restart</td>", site.Get("Settings/ServicesManageLog.aspx"));
        site.Post("ctl00$ContentPlaceHolder1$ServicesManageLogControl1$btnDelete");
        // One press of the delete button empties the whole log.
        Assert.Empty(log.GetServicesManageLog());
    }

    [Fact]
    public void SystemInformationShowsUseServerUnlicensedAndEndsAMeeting()
    {
        var rooms = new MeetingRoomBLL();
        int id = new Random().Next(100000, 999999);
        // The room runs from an hour ago to an hour ahead, so it is in progress once Flag is set
        // to 1.
        rooms.AddMeetingRoom(id, N, "", "", "", "", "", "", "", "noreg", 0, DateTime.Now.AddHours(-1), DateTime.Now.AddHours(1), 5, 256, 4, 2, "admin", 0, 0, 1);
        var site = Admin();
        // Reads the online total from the usage page on each call.
        Func<int> online = () => int.Parse(Regex.Match(site.Get("SysInfo/CurrentUseInfo.aspx"), "OnlineTotalData\">(\\d+)").Groups[1].Value);
        try
        {
            int before = online();
            MeetingRoom room = rooms.GetById(id.ToString());
            room.Flag = 1;
            room.OnlineCount = 3;
            rooms.update(room);
            // Three users online in the room must raise the total by exactly three.
            Assert.Equal(before + 3, online());
            site.Post(null, "__EVENTTARGET", "ctl00$ContentPlaceHolder1$CurrentUseInfoControl1$lbtDetail");
            // The row is found by the room ID in its second cell; after the delete, the name is
            // gone and ChangeFlag is 2.
            Assert.DoesNotContain(N, site.Post("ctl00$ContentPlaceHolder1$InProgressMeetingsControl1$btnDelete", Box(site.Html, id.ToString()), "on"));
            Assert.Equal(2, rooms.GetById(id.ToString()).ChangeFlag);

            Assert.Contains("lblServerName\">" + new NodesettingBLL().GetServerSetting().Nodename + "<", site.Get("SysInfo/ServerInfo.aspx"));
            // With no licence, the count is 0 and seven features read Not enabled.
            Assert.Contains("lblLicenseCountData\">0<", site.Get("SysInfo/LicenseInfo.aspx"));
            Assert.Equal(7, Regex.Matches(site.Html, "Data\">Not enabled<").Count);
        }
        finally
        {
            rooms.delete(id);
        }
    }

    [Fact]
    public void ClientVersionReadFromUpdateFile()
    {
        var settings = new SupervSettingsBLL();
        settings.UpdateClientVersion("0");
        new Site().Get("Update.aspx");
        Assert.Equal("1.0.0.0", settings.GetClientVersion());
    }

    [Fact]
    public void HelpPageLinksTheHelpFile()
    {
        var site = new Site();
        Assert.Contains("href=\"help/help.htm\"", site.Get("Help.aspx"));
        Assert.Contains("<h1>Help</h1>", site.Get("help/help.htm"));
        const string l = "ctl00$MainMenu$drpLanguage";
        foreach (string language in new[] { "zh-cn", "en-us" })
        {
            site.Get("Help.aspx");
            // Each language must list two Download links, and each one must be served as a PDF.
            MatchCollection documents = Regex.Matches(site.Post(null, "__EVENTTARGET", l, l, language), "href=\"(Download/[^\"]+)\"");
            Assert.Equal(2, documents.Count);
            foreach (Match document in documents) Assert.StartsWith("%PDF", new Site().Get(document.Groups[1].Value));
        }
    }
}
