/*
 * Drives the running site the way a browser would, through Site sessions that log in, get pages
 * and post ASP.NET postbacks by control name, while BLL classes seed rows and check them directly.
 * Each test names its rows with the prefix N, so they can be found in page HTML and in filter
 * strings, and most tests remove their rows in a finally block. Meeting inserts a one-hour meeting
 * owned by admin. The portal test builds a SOAP envelope by hand, pulls the entry URL out of the
 * reply and follows it with a Site session, then checks the password, proxy and time-stamp rules
 * of the entry pages.
 */
using System;
using System.IO;
using System.Net;
using BLL;
using Model;
using Xunit;

// Pages that links point at, through the started site: each opens and does its job.
public class SiteLinkedPagesTests
{
    /// <summary>
    /// One prefix for the whole class: "lp" plus the first six hex digits of a new Guid, for
    /// example "lp3f9a0c". It keeps this run's departments, users and meetings apart from any
    /// others.
    /// </summary>
    private static readonly string N = "lp" + Guid.NewGuid().ToString("N").Substring(0, 6);

    /// <summary>
    /// Every call gives a new Site, so sessions from different calls share no login.
    /// </summary>
    private static Site Admin()
    {
        var site = new Site();
        site.Login("admin", "admin");
        return site;
    }

    /// <summary>
    /// The id comes from Random.Next(100000, 999999), so it is six digits from 100000 to 999998.
    /// The meeting is named N + id, for example "lp3f9a0c123456", which is what the user report
    /// test looks for, and it ends one hour after start.
    /// </summary>
    private static int Meeting(DateTime start)
    {
        int id = new Random().Next(100000, 999999);
        new MeetingRoomBLL().AddMeetingRoom(id, N + id, "", "", "", "", "", "", "", "noreg", 0, start, start.AddHours(1), 5, 256, 4, 2, "admin", 0, 0, 1);
        return id;
    }

    [Fact]
    public void DepartmentAddedRenamedRefusedWithUsersAndDeleted()
    {
        // Row ctl02 is the first data row of the GridView, because ASP.NET numbers the header
        // ctl01. The edit and delete postbacks below both target that row.
        const string c = "ctl00$ContentPlaceHolder1$DepartmentManageControl1$", row = c + "gvDepartment$ctl02$";
        const string a = "ctl00$ContentPlaceHolder1$AddDepartmentControl1$", u = "ctl00$ContentPlaceHolder1$UpdateDepartmentControl1$";
        var site = Admin();
        site.Get("Department/DepartmentManage.aspx");
        site.Post(c + "btnAdd");
        site.Post(a + "btnSubmit", a + "txtName", N, a + "txtNotes", "");
        // A null button with __EVENTTARGET set works like a LinkButton's __doPostBack, so this
        // clicks the row's edit link.
        site.Post(null, "__EVENTTARGET", row + "lbtEdit");
        Assert.Contains(N + "r", site.Post(u + "btnSubmit", u + "txtName", N + "r", u + "txtNotes", ""));
        var departs = new DepartBLL();
        var users = new UsersBLL();
        // The user is put in the renamed department, found by its name N + "r", so that the delete
        // which follows has a member to refuse on.
        var user = new Users { UserName = N, Departid = ((Depart)departs.GetAll("Name = '" + N + "r'", null)[0]).Id };
        users.add(user);
        Assert.Contains("cannot be deleted", site.Post(null, "__EVENTTARGET", row + "lbtDelete"));
        users.delete(user.Id);
        // Once the user is gone the same delete link succeeds, and the page then holds neither N
        // nor N + "r".
        Assert.DoesNotContain(N, site.Post(null, "__EVENTTARGET", row + "lbtDelete"));
    }

    [Fact]
    public void UserReportShowsTheUsersMeetings()
    {
        int id = Meeting(DateTime.Today);
        var logs = new MeetinglogBLL();
        // This log row links user name N to the meeting, and that link is what puts the meeting in
        // N's user report.
        var log = new Meetinglog { Meetingid = id.ToString(), Username = N, BeTime = DateTime.Now, Flag = 1 };
        logs.add(log);
        try
        {
            var site = Admin();
            site.Get("Meeting/SelectUserForStat.aspx");
            const string c = "ctl00$ContentPlaceHolder1$SelectUserForStatControl1$";
            // The query posts the user name and ends on UserReport.aspx, which lists the meeting
            // by its name N + id.
            Assert.Contains(N + id, site.Post(c + "btnQuery", c + "txtUserName", N));
            Assert.EndsWith("/Meeting/UserReport.aspx", site.Url.AbsolutePath);
        }
        finally
        {
            logs.delete(log.Id);
            new MeetingRoomBLL().delete(id);
        }
    }

    [Fact]
    public void ProgramNoteSaved()
    {
        var programs = new ProgramBLL();
        // A program row the detail page can open by its id. The note field is posted and then read
        // back from the row's Description.
        var program = new Program { Meetingid = 1, UserName = "admin", StartTime = DateTime.Now, FileName = "a.wmv", Type = "WMV" };
        programs.add(program);
        try
        {
            var site = Admin();
            site.Get("Replay/ProgramDetail.aspx?programId=" + program.Id);
            const string c = "ctl00$ContentPlaceHolder1$ProgramDetailControl1$";
            site.Post(c + "btnSave", c + "txtNote", N);
            Assert.Equal(N, programs.GetById(program.Id.ToString()).Description);
        }
        finally
        {
            programs.delete(program.Id);
        }
    }

    [Fact]
    public void PortalUrlOpensTheEntryPage()
    {
        // The meeting starts tomorrow, so it has not begun while the portal hands out its entry
        // URL.
        int id = Meeting(DateTime.Today.AddDays(1));
        var site = new Site(); // starts the site before the raw SOAP request, unless it answers
        try
        {
            // The SOAP 1.1 request is sent as a plain HTTP POST: an XML content type and a quoted
            // SOAPAction header name the operation.
            var request = (HttpWebRequest)WebRequest.Create(Site.Root + "WebServices/MeetingService.asmx");
            request.Method = "POST";
            request.ContentType = "text/xml; charset=utf-8";
            request.Headers["SOAPAction"] = "\"http://meetings.example/GetMeetingRoomUrl\"";
            // The same namespace attribute goes on the header element that carries the admin
            // credentials and on the body's operation element.
            const string ns = " xmlns=\"http://meetings.example/\"";
            using (var w = new StreamWriter(request.GetRequestStream()))
                w.Write("<Envelope xmlns=\"http://schemas.xmlsoap.org/soap/envelope/\"><Header><SuperVSoapheader" + ns + "><username>admin</username><password>admin</password></SuperVSoapheader></Header>"
                    + "<Body><GetMeetingRoomUrl" + ns + "><roomId>" + id + "</roomId><displayName>R&amp;D 张 " + N + "</displayName><directEnter>false</directEnter><throughFirewall>false</throughFirewall></GetMeetingRoomUrl></Body></Envelope>");
            string response = new StreamReader(request.GetResponse().GetResponseStream()).ReadToEnd();
            // Takes the text after the first "Result>" up to the next '<' and HTML-decodes it. For
            // example "...Result>Entry.aspx?a=1&amp;b=2</..." gives "Entry.aspx?a=1&b=2".
            string url = WebUtility.HtmlDecode(response.Split(new[] { "Result>" }, StringSplitOptions.None)[1].Split('<')[0]);
            Assert.Contains("ContentPlaceHolder1$btnEnter", site.Get(url));

            // A SOCKS5 proxy password reaches the client's command line, but no cookie keeps it for the form.
            const string c = "ctl00$ContentPlaceHolder1$";
            MeetingRoom room = new MeetingRoomBLL().GetById(id.ToString());
            // The room password is stored as the MD5 hash of "rp", so the "rp" typed into
            // txtMeetingPwd below opens the room.
            room.MeetingPwd = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile("rp", "MD5");
            new MeetingRoomBLL().update(room);
            // Each postback posts the fields again that the form shows at that point: first the
            // login-model box, then that box with the radio choice "3", then every proxy field.
            site.Post(null, "__EVENTTARGET", c + "chkLoginModel", c + "chkLoginModel", "on");
            site.Post(null, "__EVENTTARGET", c + "rblLoginModel", c + "chkLoginModel", "on", c + "rblLoginModel", "3");
            Assert.Contains("-proxypwd " + N + "pp", site.Post(c + "btnEnter", c + "chkLoginModel", "on", c + "rblLoginModel", "3",
                c + "txtProxyIP", "127.0.0.1", c + "txtProxyPort", "1080", c + "txtProxyUser", "u", c + "txtProxyPwd", N + "pp", c + "txtMeetingPwd", "rp"));
            Assert.Contains("D 张 " + N + "  -userpass", site.Html); // the whole display name that the portal gave, "R&D 张 ..."
            // A later visit to the password entry page, in the same session, does not bring back
            // the proxy password.
            Assert.DoesNotContain(N + "pp", site.Get("SuperVMeeting/EnterRoom.aspx?meetingId=" + id + "&throughFirewall=0"));

            // That session enters a password room only through the password form, not the portal's direct entry.
            site.Get("TorleTroMeeting/DirectEnterRoom.aspx?meetingId=" + id + "&throughFirewall=0");
            // Direct entry for a room with a password lands on the password form instead.
            Assert.Equal("/SuperVMeeting/EnterRoom.aspx", site.Url.AbsolutePath);

            // An expired time stamp logs nobody in, by either entry page.
            string expired = new SuperVComponents.EncryptAndDecrypt().Encrypt(DateTime.Now.AddMinutes(-10).ToString(), "<DesKey>");
            foreach (string entry in new[] { "MeetingRoom", "DirectMeetingRoom" })
            {
                // A new Site per entry page, so no login or earlier refusal carries over between
                // the two loops.
                var stranger = new Site();
                stranger.Get("SuperVMeeting/" + entry + ".aspx?roomId=" + id + "&timeStamp=" + expired + "&userName=" + N + "&throughFirewall=0");
                Assert.Equal("/TimeOut.aspx", stranger.Url.AbsolutePath);
                // After the refused entry the session has no meeting to enter, so the password
                // page also ends on TimeOut.aspx.
                stranger.Get("SuperVMeeting/EnterRoom.aspx?meetingId=" + id + "&throughFirewall=0");
                Assert.Equal("/TimeOut.aspx", stranger.Url.AbsolutePath);
            }
        }
        finally
        {
            new MeetingRoomBLL().delete(id);
        }
    }

    [Fact]
    public void ClientVoteListShowsThatMeetingsVotes()
    {
        var votes = new VotetblBLL();
        // Meetingid is a string here. The anonymous client page is given "7" + N in its query and
        // must list this vote.
        var vote = new Votetbl { Votename = N, Meetingid = "7" + N, Operator = "admin", DateCreate = DateTime.Now };
        votes.add(vote);
        try
        {
            Assert.Contains(N, new Site().Get("Vote/VoteList.aspx?meetingID=7" + N + "&operator=admin&language=english"));
        }
        finally
        {
            votes.delete(vote.Voteid);
        }
    }

    [Fact]
    public void HistoryBeforeADateCleared()
    {
        var rooms = new MeetingRoomBLL();
        // The meeting is on a day inside the range cleared below, 2001-01-01 to 2001-01-02.
        int id = Meeting(new DateTime(2001, 1, 1, 10, 0, 0));
        MeetingRoom room = rooms.GetById(id.ToString());
        room.ChangeFlag = 12;
        rooms.update(room);
        var site = Admin();
        site.Get("Settings/HistoryDataClear.aspx");
        const string c = "ctl00$ContentPlaceHolder1$HistoryDataClearControl1$";
        site.Post(c + "btnClear", c + "txtDateFrom", "2001-01-01", c + "txtDateTo", "2001-01-02");
        // Clearing removes the row entirely, so GetById returns null.
        Assert.Null(rooms.GetById(id.ToString()));
    }
}
