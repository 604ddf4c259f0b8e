/*
 * Tests the meeting pages as real visitors: anonymous, the organiser Org, the attendee Att and
 * admin, each a Site session. xUnit builds a new instance for each test, so the constructor makes
 * fresh users every time. Dispose removes every meeting, contact, group and template that belongs
 * to Org and then both users, so tests clean up only rows of other kinds. Meeting seeds rooms
 * directly with known passwords. Small helpers read ids from URLs and check-box names from HTML,
 * and Shut replays a popup's closing click. A popup is a second Site from Window(); what is posted
 * in it shows up when the parent form is shut. The "Settings" collection keeps these tests from
 * running in parallel with others in that collection.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using BLL;
using Model;
using SuperVComponents;
using Xunit;

// Meetings through the started site, as an organiser the test makes: lists, entry, templates, the meeting forms,
// attendees, notices, agenda, files and reports.
// In the Settings collection: the test room switch and the licence row are site-wide.
[Collection("Settings")]
public class SiteMeetingsTests : IDisposable
{
    /// <summary>
    /// Without this Internet Explorer user agent, ShowInfo.aspx sends the visitor to
    /// SetupIETab.aspx, as the in-progress test checks. C is the prefix of controls inside the
    /// master page's content placeholder.
    /// </summary>
    private const string IE = "Mozilla/4.0 (compatible; MSIE 8.0; Windows NT 6.1)", C = "ctl00$ContentPlaceHolder1$";
    /// <summary>
    /// T is the first item (ctl01) of the template ListView. U prefixes the update form's controls.
    /// </summary>
    private const string T = C + "SelectMeetingTemplateControl1$lvTemplatesList$ctl01$", U = C + "MeetingUpdateControl1$";
    private readonly string N = "mt" + Guid.NewGuid().ToString("N").Substring(0, 6), Org, Att;
    private readonly UsersBLL users = new UsersBLL();
    private readonly MeetingRoomBLL rooms = new MeetingRoomBLL();

    public SiteMeetingsTests()
    {
        Org = N + "o";
        Att = N + "a";
        // Both users get the MD5 hash of "admin" as their stored password, so As(Org) and As(Att)
        // can log in with "admin".
        users.AddUser(Org, N + "org", Md5("admin"), 0, Org + "@localhost", "", "", "", 1, "000", 1, 1, 50, 20);
        users.AddUser(Att, N + "att", Md5("admin"), 0, Att + "@localhost", "", "", "", 2, "000", 0, 0, 0, 0);
    }

    /// <summary>
    /// Meetings are dropped first. Each group is emptied of members before it is deleted. The
    /// template loop deletes one edit template per pass until none is left for Org. The two users
    /// go last.
    /// </summary>
    public void Dispose()
    {
        foreach (MeetingRoom m in rooms.GetAll("ContractUser = '" + Org + "'", null)) Drop(m.Meetingid);
        var book = new AddressBookBLL();
        foreach (AddressBook c in book.GetAll("ContractUser = '" + Org + "'", null)) book.delete(c.Id);
        var groups = new GroupsBLL();
        foreach (Groups g in groups.GetAll("ContractUser = '" + Org + "'", null))
        {
            new UserGroupBLL().ExecuteSQLDeleteAllUsersInGroup(g.Groupid);
            groups.delete(g.Groupid);
        }
        var temps = new MeetingTempBLL();
        for (MeetingTemp t; (t = temps.GetEditMeetingTemp(Org)) != null;) temps.delete(t.Tempid);
        users.DeleteUser(users.GetByUserName(Org).Id);
        users.DeleteUser(users.GetByUserName(Att).Id);
    }

    private static string Md5(string text)
    {
        // Gives uppercase hex without dashes: BitConverter's "AB-CD-..." becomes "ABCD...", 32
        // characters for MD5. Passwords are compared in this form both in the rooms and in the
        // client command line.
        return BitConverter.ToString(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", "");
    }

    private void Drop(int id)
    {
        // Dispose and the licence test both remove meetings this way.
        rooms.DeleteMeetingRoom(id);
        rooms.delete(id);
    }

    // A meeting of the organiser's named N + name: chairman password "cp", room password "rp"; flag 1 = in progress.
    private int Meeting(string name, DateTime start, int flag = 0, int everyOne = 0)
    {
        // Each password is stored twice, as an MD5 hash and encrypted. Flag is written by a
        // separate update after the insert, and everyOne = 1 makes the meeting that the list test
        // keeps from visitors other than Org and admin.
        int id = new Random().Next(100000, 999999);
        var e = new EncryptAndDecrypt();
        rooms.AddMeetingRoom(id, N + name, Md5("cp"), e.Encrypt("cp", "<DesKey>"), Md5("rp"), e.Encrypt("rp", "<DesKey>"), Md5("vp"), e.Encrypt("vp", "<DesKey>"),
            "", "noreg", everyOne, start, start.AddHours(2), 5, 256, 4, 2, Org, 0, 0, 1);
        MeetingRoom room = rooms.GetById(id.ToString());
        room.Flag = flag;
        rooms.update(room);
        return id;
    }

    private static Site As(string user)
    {
        var site = new Site();
        site.Login(user, "admin");
        return site;
    }

    private static int Id(Site site)
    {
        // Reads the digits after meetingId= in the current query. For example
        // "?meetingId=123456&flag=1" gives 123456. With no match, int.Parse("") throws.
        return int.Parse(Regex.Match(site.Url.Query, @"meetingId=(\d+)").Groups[1].Value);
    }

    // The name of the check box in the list row whose next cell is the given text.
    private static string Box(string html, string text)
    {
        // Gives "" when no row matches, so a missing row posts a field with an empty name.
        return Regex.Match(html, "name=\"([^\"]+)\" /></td>\\s*<td>" + text + "<").Groups[1].Value;
    }

    private static string Welcome(Site site)
    {
        // Reads the redirect target beginning with "Welcome" from the page's script and makes it
        // relative to Meeting/.
        return "Meeting/" + Regex.Match(site.Html, "window.location = '(Welcome[^']*)").Groups[1].Value.Trim();
    }

    // Clicks a hidden image button that a popup clicks in its parent page when it closes.
    private static string Shut(Site page, string button)
    {
        // An image button posts its name with ".x" and ".y" click coordinates, so those two fields
        // are enough to fire it.
        return page.Post(null, button + ".x", "1", button + ".y", "1");
    }

    // The fields of the full, quick and update meeting forms: 90 minutes from start, room password "rp".
    private static string[] Fields(string c, string name, DateTime start)
    {
        // Begin minute is always "00", so start must fall on the hour. The end is start plus 1 h
        // 30, as the full-form test checks with AddMinutes(90).
        return new[] { c + "txtMeetingTheme", name, c + "txtBeginDate", start.ToString("yyyy-MM-dd"), c + "drpBeginHour", start.ToString("HH"), c + "drpBeginMinute", "00",
            c + "drpContinueHour", "1", c + "drpContinueMinute", "30", c + "txtAttendeeCount", "5", c + "txtChairmanPwd", "cp", c + "txtMeetingPwd", "rp",
            c + "txtVisitorPwd", "vp", c + "chkNeedPwd", "on", c + "rblOpen", "0", c + "chkNonRegistered", "on" };
    }

    private Meetinglog Log(int id)
    {
        // Records Att as having attended the meeting. The report tests look for Att in the
        // meeting's statistics.
        var log = new Meetinglog { Meetingid = id.ToString(), Username = Att, BeTime = DateTime.Now, Flag = 1 };
        new MeetinglogBLL().add(log);
        return log;
    }

    [Fact]
    public void MeetingListShowsEachVisitorTheirMeetingsOfTheDayAPickedDateAndASearch()
    {
        const string c = C + "MeetingListControl1$";
        DateTime late = DateTime.Today.AddDays(1).AddMinutes(-1); // first in the day's list, whatever else is on
        Meeting("pub", late);
        Meeting("priv", late, 0, 1);
        // Five days ahead: not in today's list, but found by name search and by picking that date.
        DateTime day = DateTime.Today.AddDays(5);
        Meeting("later", day.AddHours(10));
        var site = new Site();
        string list = site.Get("Default.aspx");
        Assert.Contains(N + "pub", list);
        Assert.DoesNotContain(N + "priv", list);
        Assert.DoesNotContain(N + "later", list);
        Assert.Contains(N + "later", site.Post(c + "btnQuery", c + "txtMeetingName", N));
        site.Get("Meeting/Calendar.aspx");
        // A Calendar's postback argument is the number of days since 2000-01-01. A day ten days
        // after that base would post "10".
        site.Post(null, "__EVENTTARGET", "calendarDate", "__EVENTARGUMENT", (day - new DateTime(2000, 1, 1)).Days.ToString());
        site.Get("Default.aspx");
        // The date picked on the calendar page carries over to the list, so OK shows that day:
        // "later" but not today's "pub".
        list = site.Post(c + "btnOK");
        Assert.Contains(N + "later", list);
        Assert.DoesNotContain(N + "pub", list);
        // The attendee sees what an anonymous visitor sees. Only the owner and admin see the
        // meeting that has everyOne set.
        list = As(Att).Get("Default.aspx");
        Assert.Contains(N + "pub", list);
        Assert.DoesNotContain(N + "priv", list);
        Assert.Contains(N + "priv", As(Org).Get("Default.aspx"));
        Assert.Contains(N + "priv", As("admin").Get("Default.aspx"));
    }

    [Fact]
    public void JoinByIdShowsTheMeetingAndRefusesAnUnknownId()
    {
        const string c = C + "JoinByIDControl1$";
        int id = Meeting("join", DateTime.Now.AddHours(1));
        var site = new Site();
        site.Get("Meeting/JoinByID.aspx");
        // No meeting has this id, since seeded ids start at 100000.
        Assert.Contains("There is no meeting with this ID.", site.Post(c + "btnJoin", c + "txtMeetingID", "000000"));
        Assert.Contains(N + "join", site.Post(c + "btnJoin", c + "txtMeetingID", id.ToString()));
        Assert.EndsWith("/Meeting/ShowInfo.aspx", site.Url.AbsolutePath);
    }

    [Fact]
    public void MeetingInProgressEnteredWithItsPasswordHandsTheClientItsValues()
    {
        const string c = C + "EnterRoomControl1$";
        int id = Meeting("live", DateTime.Now.AddMinutes(-5), 1);
        var site = new Site();
        site.Get("Meeting/ShowInfo.aspx?meetingId=" + id);
        // The first visit has no IE user agent and is redirected. The same URL with the IE agent
        // then gives the Welcome redirect.
        Assert.EndsWith("/Meeting/SetupIETab.aspx", site.Url.AbsolutePath);
        site.UserAgent = IE;
        site.Get("Meeting/ShowInfo.aspx?meetingId=" + id);
        site.Get(Welcome(site));
        // With a wrong password the page carries no ExecuteCmd, which is where the client command
        // appears.
        Assert.Contains("Wrong meeting password.", site.Post(c + "btnEnter", c + "txtNickName", N, c + "txtMeetingPwd", "bad"));
        Assert.DoesNotContain("ExecuteCmd", site.Html);
        site.Post(c + "btnEnter", c + "txtNickName", N, c + "txtMeetingPwd", "rp");
        // The client gets the MD5 hash of "rp" as -meetpass, not the typed password.
        Assert.Contains("-user " + N + "  -userpass  1  -meetid " + id + "  -meetpass " + Md5("rp") + " -meetname " + N + "live ", site.Html);
        // Both setup pages hand out the client's installer (a placeholder here).
        site.Get("Meeting/SetupOcx.aspx?meetingId=" + id);
        Assert.StartsWith("Placeholder", site.Post(null, "__EVENTTARGET", C + "SetupOcxControl1$lbtDownload"));
        site.Get("SuperVMeeting/SetupOcx.aspx?meetingId=" + id + "&throughFirewall=0");
        Assert.StartsWith("Placeholder", site.Post(null, "__EVENTTARGET", "lbtDownload"));
    }

    [Fact]
    public void TestRoomSwitchedOnIsEntered()
    {
        const string s = C + "ServerSettingsControl1$";
        var settings = new SupervSettingsBLL();
        // The settings rows and whether a test room existed are saved beforehand. The finally
        // block writes the rows back, and deletes the test room only if this test created it.
        var seed = settings.GetAll(null, null);
        bool testRoom = rooms.CheckTestMeeting();
        try
        {
            var admin = As("admin");
            admin.Get("Settings/SystemSettings.aspx");
            // Switches the test room on, with 5 attendees and a 30 in the duration list.
            admin.Post(s + "btnSubmitTestRoomSettings", s + "chkStartUse", "on", s + "ddlAttendeeCount", "5", s + "ddlContinue", "30");
            var site = new Site { UserAgent = IE };
            site.Get("Meeting/TestMeeting.aspx");
            site.Post(C + "TestControl1$btnEnterTestRoom");
            site.Get(Welcome(site));
            site.Post(C + "EnterRoomControl1$btnEnter");
            Assert.Contains("-meetid " + rooms.GetTestRoomID() + " ", site.Html);
            // The command for the test room carries room type 10.
            Assert.Contains("-roomtype 10 ", site.Html);
        }
        finally
        {
            foreach (SupervSettings s1 in seed) settings.update(s1);
            if (!testRoom && rooms.CheckTestMeeting()) rooms.delete(rooms.GetTestRoomID());
        }
    }

    [Fact]
    public void TemplateMakesTheOrganisersMeetingWithTheTemplatesAttendees()
    {
        var templates = new AttendeesTemplateBLL();
        // An attendee template row named N + "t". The new meeting's notice page must show its
        // address.
        templates.AddAttendeesTemplate(1, 0, N + "t", N + "t@localhost", "", 1);
        var row = (AttendeesTemplate)templates.GetAll("Name = '" + N + "t'", null)[0];
        try
        {
            var site = As(Org);
            site.Get("Meeting/SelectTemplate.aspx?backFlag=2");
            // Clicking the first template's add link creates the meeting and goes to
            // SendNotice.aspx, whose query holds the meetingId that Id reads.
            site.Post(null, "__EVENTTARGET", T + "lbtAddMeeting");
            Assert.EndsWith("/Meeting/SendNotice.aspx", site.Url.AbsolutePath);
            Assert.Equal(Org, rooms.GetById(Id(site).ToString()).ContractUser);
            Assert.Contains(N + "t@localhost", site.Html);
        }
        finally
        {
            templates.delete(row.Id);
        }
    }

    [Fact]
    public void CreationRefusedOverQuotaUnlicensedOrWithARepeatedName()
    {
        const string a = C + "MeetingAddControl1$", q = C + "QuickAddMeetingControl1$";
        Users org = users.GetByUserName(Org);
        // A quota of one meeting, filled by the seeded "one", so the template link goes to
        // AboveLimited.aspx.
        org.AmountOfMeetingrooms = 1;
        users.update(org);
        int one = Meeting("one", DateTime.Now.AddHours(1));
        var site = As(Org);
        site.Get("Meeting/SelectTemplate.aspx?backFlag=2");
        site.Post(null, "__EVENTTARGET", T + "lbtAddMeeting");
        Assert.EndsWith("/Meeting/AboveLimited.aspx", site.Url.AbsolutePath);
        org.AmountOfMeetingrooms = 20;
        users.update(org);
        int two = Meeting("two", DateTime.Now.AddHours(1));
        const string same = "A meeting with this subject already exists.";
        site.Get("Meeting/MeetingAdd.aspx");
        // With the quota at 20, the full, quick and update forms all refuse the name N + "one".
        // The refused update leaves "two" with its name.
        Assert.Contains(same, site.Post(a + "btnSubmit", Fields(a, N + "one", DateTime.Today.AddDays(1).AddHours(9))));
        site.Get("Meeting/QuickAddMeeting.aspx");
        Assert.Contains(same, site.Post(q + "btnSubmit", Fields(q, N + "one", DateTime.Today.AddDays(1).AddHours(9))));
        site.Get("Meeting/MeetingUpdate.aspx?meetingId=" + two + "&backFlag=2");
        Assert.Contains(same, site.Post(U + "btnSubmit", Fields(U, N + "one", DateTime.Today.AddDays(1).AddHours(9))));
        Assert.Equal(N + "two", rooms.GetById(two.ToString()).MeetingName);

        var functions = new FunctionListBLL();
        var licence = (FunctionList)functions.GetAll("Name = 'USERS'", null)[0];
        var admin = As("admin");
        admin.Get("Meeting/SelectTemplate.aspx?backFlag=2");
        // Before the change to the "USERS" licence row, admin's add is refused with the limit
        // message. The finally block sets Type back to 0.
        Assert.Contains("exceeds your limit", admin.Post(null, "__EVENTTARGET", T + "lbtAddMeeting"));
        licence.Type = 100; // this test's own licence size
        functions.update(licence);
        try
        {
            admin.Get("Meeting/SelectTemplate.aspx?backFlag=2");
            admin.Post(null, "__EVENTTARGET", T + "lbtAddMeeting");
            Assert.EndsWith("/Meeting/SendNotice.aspx", admin.Url.AbsolutePath);
            // This meeting belongs to admin, not Org, so Dispose would not find it; it is dropped
            // here.
            Drop(Id(admin));
        }
        finally
        {
            licence.Type = 0;
            functions.update(licence);
        }
    }

    [Fact]
    public void AttendeesInvitedFromAddressBookGroupAndOrganisation()
    {
        // The popup pages' control names have no C prefix.
        const string a = "AttendeesControl1$", b = "SelectAttendeesFromAddressbookControl1$", g = "SelectAttendeeByGroupControl1$", o = "SelectAttendeesFromOrganizationStructureControl1$";
        var book = new AddressBookBLL();
        book.add(new AddressBook { Name = N + "c1", Email = N + "c1@localhost", ContractUser = Org });
        book.add(new AddressBook { Name = N + "c2", Email = N + "c2@localhost", ContractUser = Org });
        var groups = new GroupsBLL();
        groups.AddGroup(N + "g", "", Org);
        // Only contact c2 is put in the group, so inviting the group brings in c2 while c1 comes
        // from the address book.
        new UserGroupBLL().AddUserToGroup(((Groups)groups.GetAll("GroupName = '" + N + "g'", null)[0]).Groupid, ((AddressBook)book.GetAll("Name = '" + N + "c2'", null)[0]).Id);
        // Contacts and users are told apart by their source only, so each meeting invites from one source.
        var form = As(Org);
        form.Get("Meeting/MeetingUpdate.aspx?meetingId=" + Meeting("att", DateTime.Now.AddHours(1)) + "&backFlag=2");
        var popup = form.Window();
        popup.Get("Meeting/Attendees.aspx?count=5&flag=2");
        popup.Post(a + "btnInviteFromAddressBook");
        // First pass: c1 from the address book. Second pass: category "1" shows groups and adds
        // the group. Both rows are then checked on submit.
        popup.Post(b + "btnAddContact", Box(popup.Html, N + "c1"), "on");
        popup.Post(a + "btnInviteFromAddressBook");
        popup.Post(null, "__EVENTTARGET", b + "drpViewCategories", b + "drpViewCategories", "1");
        popup.Post(g + "btnAddGroup", Box(popup.Html, N + "g"), "on");
        popup.Post(a + "btnSubmit", Box(popup.Html, N + "c1"), "on", Box(popup.Html, N + "c2"), "on");
        Assert.Contains("MeetingUpdateControl1_ibtShut", popup.Html);
        // The parent shows the invitees as "c2, c1" after the popup asks it to shut.
        Assert.Contains(">" + N + "c2, " + N + "c1<", Shut(form, U + "ibtShut"));
        form.Get("Meeting/MeetingUpdate.aspx?meetingId=" + Meeting("org", DateTime.Now.AddHours(1)) + "&backFlag=2");
        // A second meeting, for the organisation source: Att is found by name and invited.
        popup.Get("Meeting/Attendees.aspx?count=5&flag=2");
        popup.Post(a + "btnInviteFromOrg");
        popup.Post(o + "btnQuery", o + "txtContactName", Att);
        popup.Post(o + "btnAddContact", Box(popup.Html, Att), "on");
        popup.Post(a + "btnSubmit", Box(popup.Html, Att), "on");
        Assert.Contains(">" + Att + "<", Shut(form, U + "ibtShut"));
    }

    [Fact]
    public void NoticeMailedToTheAttendeeAndSentAsAnInstantMessage()
    {
        const string c = C + "MeetingNoticeControl1$";
        int id = Meeting("note", DateTime.Now.AddHours(1));
        // Att is the meeting's one attendee, so both the mail and the instant message have one
        // recipient.
        new AttendeesBLL().AddAttendee(id, users.GetByUserName(Att).Id, Att, Att + "@localhost", "", 2, 1);
        var site = As(Org);
        site.Get("Meeting/SendNotice.aspx?meetingId=" + id + "&flag=1");
        Assert.Contains("The mail has been sent.", site.Post(c + "btnSend", Box(site.Html, Att), "on", c + "chkSendIMNotice", "on", c + "txtContent", N));
        // Exactly one captured mail is addressed to the attendee, and one short message row exists
        // for this room and user.
        Assert.Single(Site.Mails("To: " + Att + "@localhost"));
        Assert.Single(new ShortMessageBLL().GetAll("roomID = " + id + " and ToUser = '" + Att + "'", null));
    }

    [Fact]
    public void AdvancedOptionsStoreAPeriodicMeeting()
    {
        const string c = "AdvancedOptionsControl1$";
        int id = Meeting("per", DateTime.Now.AddHours(1));
        var form = As(Org);
        form.Get("Meeting/MeetingUpdate.aspx?meetingId=" + id + "&backFlag=2");
        var popup = form.Window();
        popup.Get("Meeting/AdvancedOptions.aspx?flag=2");
        popup.Post(null, "__EVENTTARGET", c + "chkPeriodic", c + "chkPeriodic", "on");
        // The postback that ticks chkPeriodic shows the day and week fields, which this submit
        // fills.
        popup.Post(c + "btnOK", c + "chkPeriodic", "on", c + "chkMonday", "on", c + "drpWeek", "21");
        var periodic = (PeriodicMeeting)Assert.Single(new PeriodicMeetingBLL().GetAllByMeetingId(id));
        // The stored row traces the posted values: Type 21 from drpWeek, Value 1, and a next start
        // on a Monday from chkMonday.
        Assert.Equal("21 1 Monday", periodic.Type + " " + periodic.Value + " " + periodic.NextStartTime.Value.DayOfWeek);
        Assert.Contains("Periodic meeting", Shut(form, U + "ibtShutAdvancedOptions"));
    }

    [Fact]
    public void CascadeServerPickedForTheMeeting()
    {
        var servers = new CongserversBLL();
        var auth = new CongauthBLL();
        // A secondary server named N + "s". The finally block removes both the link to the meeting
        // and the server.
        servers.AddSecondaryServer(N + "s");
        var server = (Congservers)servers.GetAll("nodename = '" + N + "s'", null)[0];
        int id = Meeting("cas", DateTime.Now.AddHours(1));
        try
        {
            var form = As(Org);
            form.Get("Meeting/MeetingUpdate.aspx?meetingId=" + id + "&backFlag=2");
            var popup = form.Window();
            popup.Get("Meeting/CascadeServersList.aspx?flag=2");
            popup.Post("CascadeServersListControl1$btnSubmit", Box(popup.Html, N + "s"), "on");
            Assert.True(auth.CheckSecondaryServerSelected(id.ToString(), N + "s"));
            Assert.Contains(N + "s<", Shut(form, U + "ibtShutCascadeServer"));
        }
        finally
        {
            auth.ExecuteSQLDeleteSecondaryServer(id.ToString(), N + "s");
            servers.delete(server.Id);
        }
    }

    [Fact]
    public void MyMeetingShownWithItsAttendeesAndDeletedByItsOrganiserOnly()
    {
        const string m = C + "MyMeetingsControl1$";
        int id = Meeting("mine", DateTime.Now.AddHours(1));
        // An attendee with user id 0, known only by name and address; the detail page's attendee
        // list must show the address.
        new AttendeesBLL().AddAttendee(id, 0, N + "x", N + "x@localhost", "", 1, 1);
        var attendee = As(Att);
        attendee.Get("Meeting/MyMeetings.aspx");
        // The attendee account is sent to Login.aspx, and admin's own list does not include Org's
        // meeting.
        Assert.EndsWith("/Login.aspx", attendee.Url.AbsolutePath);
        Assert.DoesNotContain(N + "mine", As("admin").Get("Meeting/MyMeetings.aspx"));
        var site = As(Org);
        site.Get("Meeting/MyMeetings.aspx");
        site.Post(m + "btnQuery", m + "txtMeetingName", N + "mine");
        Assert.Contains(N + "mine", site.Post(null, "__EVENTTARGET", m + "lvMeetingsList$ctl01$lbtDetail"));
        Assert.Contains(N + "x@localhost", site.Post(C + "MeetingDetailControl1$btnAttendees"));
        // Another user with the organiser's settings cannot delete Org's meeting: ChangeFlag does
        // not become 2.
        users.AddUser(N + "p", N + "other", Md5("admin"), 0, N + "p@localhost", "", "", "", 1, "000", 1, 1, 50, 20);
        try
        {
            var other = As(N + "p");
            other.Get("Meeting/MeetingDetail.aspx?meetingId=" + id + "&backFlag=2");
            other.Post(C + "MeetingDetailControl1$btnDelete");
            Assert.NotEqual(2, rooms.GetById(id.ToString()).ChangeFlag);
        }
        finally
        {
            users.DeleteUser(users.GetByUserName(N + "p").Id);
        }
        site.Get("Meeting/MyMeetings.aspx");
        site.Post(m + "btnQuery", m + "txtMeetingName", N + "mine");
        // A delete from the list keeps the row and sets ChangeFlag to 2.
        site.Post(m + "btnDelete", m + "txtMeetingName", N + "mine", m + "lvMeetingsList$ctl01$CheckBoxSelectAllItems", "on");
        Assert.Equal(2, rooms.GetById(id.ToString()).ChangeFlag);
    }

    [Fact]
    public void AdminManagesEveryonesMeetingsAndListsThoseInProgress()
    {
        const string c = C + "MeetingManageControl1$";
        int live = Meeting("live", DateTime.Now.AddMinutes(-5), 1);
        int soon = Meeting("soon", DateTime.Now.AddHours(1));
        var admin = As("admin");
        admin.Get("Meeting/MeetingManage.aspx");
        Assert.Contains(N + "soon", admin.Post(c + "btnQuery", c + "txtMeetingName", N));
        admin.Post(null, "__EVENTTARGET", c + "lvMeetingsList$ctl01$lbtDetail");
        Assert.Contains(Org, admin.Html);
        string list = admin.Get("Meeting/InProgressMeetings.aspx");
        // Links in the page are HTML-encoded, hence "&amp;". Only the meeting with flag 1 is
        // listed.
        Assert.Contains("meetingId=" + live + "&amp;backFlag=1", list);
        Assert.DoesNotContain(N + "soon", list);
        admin.Get("Meeting/MeetingDetail.aspx?meetingId=" + soon + "&backFlag=1");
        admin.Post(C + "MeetingDetailControl1$btnDelete");
        Assert.Equal(2, rooms.GetById(soon.ToString()).ChangeFlag);
    }

    [Fact]
    public void AgendaAddedAndEdited()
    {
        const string e = "AgendaEditControl1$";
        int id = Meeting("agenda", DateTime.Now.AddHours(1));
        var page = As(Org);
        Assert.Contains("There is no agenda", page.Get("Meeting/Agenda.aspx?meetingId=" + id + "&backFlag=2"));
        var popup = page.Window();
        popup.Get("Meeting/UpdateAgenda.aspx?meetingId=" + id);
        popup.Post(e + "btnSubmit", e + "txtAgenda", N + " R&D <plan>");
        // Text is stored as typed and encoded on display: "R&D <plan>" comes back as "R&amp;D
        // &lt;plan&gt;".
        Assert.Contains(N + " R&amp;D &lt;plan&gt;</textarea>", popup.Get("Meeting/UpdateAgenda.aspx?meetingId=" + id));
        popup.Post(e + "btnSubmit", e + "txtAgenda", N + " second");
        Assert.Contains(N + " second", Shut(page, C + "AgendaControl1$ibtShut"));
        var other = As("admin"); // not the meeting's organiser
        other.Get("Meeting/UpdateAgenda.aspx?meetingId=" + id);
        other.Post(e + "btnSubmit", e + "txtAgenda", N + " other");
        // admin's post does not reach the stored agenda, which still reads "second".
        Assert.Equal(N + " second", new AgendaBLL().GetByMeetingId(id).AgendaContent);
    }

    [Fact]
    public void FilesUploadedVideoConvertedToFlvListedDeletedAndOversizeRefused()
    {
        const string u = "UploadFileControl1$", f = C + "MeetingFilesControl1$";
        int id = Meeting("files", DateTime.Now.AddHours(1));
        // Uploads for meeting id are stored under UploadFiles/id/Org in the site's source tree;
        // the finally block deletes that directory.
        string dir = Path.Combine(Site.Dir, "QuariVia", "src", "UploadFiles", id.ToString()), video = Path.Combine(Path.GetTempPath(), N + ".avi"), real = Path.ChangeExtension(video, ".rm");
        // ffmpeg, found on the PATH, makes a one-second 64x48 test-pattern AVI. The next call
        // makes a RealMedia file with rv10 video and ac3 audio.
        Process.Start(new ProcessStartInfo("ffmpeg", "-loglevel error -f lavfi -i testsrc=duration=1:size=64x48:rate=5 -y " + video) { UseShellExecute = false }).WaitForExit();
        // RealMedia is converted by mencoder, the rest by ffmpeg.
        Process.Start(new ProcessStartInfo("ffmpeg", "-loglevel error -f lavfi -i testsrc=duration=1:size=64x48:rate=5 -f lavfi -i sine=duration=1 -c:v rv10 -c:a ac3 -y " + real) { UseShellExecute = false }).WaitForExit();
        try
        {
            var page = As(Org);
            page.Get("Meeting/MeetingFiles.aspx?meetingId=" + id + "&backFlag=2");
            var popup = page.Window();
            popup.Get("Meeting/UploadMeetingFiles.aspx?meetingId=" + id);
            popup.PostFile(u + "btnUpload", u + "fuUploadFile", "clip.avi", File.ReadAllBytes(video));
            Assert.True(new FileInfo(Path.Combine(dir, Org, "clip.flv")).Length > 0);
            popup.Get("Meeting/UploadMeetingFiles.aspx?meetingId=" + id);
            popup.PostFile(u + "btnUpload", u + "fuUploadFile", "real.rm", File.ReadAllBytes(real));
            Assert.True(new FileInfo(Path.Combine(dir, Org, "real.flv")).Length > 0);
            popup.Get("Meeting/UploadMeetingFiles.aspx?meetingId=" + id);
            // 21 << 20 is 22020096 bytes, 21 MiB, which the page refuses with its size message.
            Assert.Contains("exceeds the size limit", popup.PostFile(u + "btnUpload", u + "fuUploadFile", "big.txt", new byte[21 << 20]));
            Shut(page, f + "ibtShutUploadFile");
            Assert.DoesNotContain("big.txt", page.Html);
            // Both checked files are deleted, leaving the admin file list for the meeting empty.
            Assert.DoesNotContain("clip.avi", page.Post(f + "btnDelete", Box(page.Html, "clip.avi"), "on", Box(page.Html, "real.rm"), "on"));
            Assert.Empty(new FilesBLL().GetFilesListForAdmin(id));
        }
        finally
        {
            File.Delete(video);
            File.Delete(real);
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
        }
    }

    [Fact]
    public void MyReportsShowTheMeetingsLogAndMyUseBetweenDatesExportedToExcel()
    {
        const string r = C + "MyReportsControl1$";
        int id = Meeting("rep", DateTime.Today.AddHours(1)); // held today: a range that ends today takes it in
        Meetinglog log = Log(id);
        try
        {
            var site = As(Org);
            site.Get("Meeting/MyReports.aspx");
            site.Post(r + "btnQuery", r + "txtMeetingName", N + "rep");
            Assert.Contains(Att, site.Post(null, "__EVENTTARGET", r + "lvMeetingsList$ctl01$lbtStat"));
            // A range in 2001 leaves the meeting out. Yesterday through today takes it in.
            Assert.DoesNotContain(N + "rep", site.Get("Meeting/MyUseReport.aspx?statFrom=2001-01-01&statTo=2001-01-02"));
            Assert.Contains(N + "rep", site.Get("Meeting/MyUseReport.aspx?statFrom=" + DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd") + "&statTo=" + DateTime.Today.ToString("yyyy-MM-dd")));
            string excel = site.Post(C + "UseReportControl1$btnExcel");
            // The Excel export is an HTML table, not a binary workbook.
            Assert.StartsWith("<table", excel);
            Assert.Contains(N + "rep", excel);
        }
        finally
        {
            new MeetinglogBLL().delete(log.Id);
        }
    }

    [Fact]
    public void AdminReportsShowRoomUseAMeetingsReportAndUseBetweenDates()
    {
        const string r = C + "MeetingRoomUseReportControl1$", s = C + "StatTimeSettingControl1$";
        int id = Meeting("adm", DateTime.Today.AddHours(1));
        Meetinglog log = Log(id);
        try
        {
            var admin = As("admin");
            admin.Get("Meeting/MeetingRoomUseReport.aspx");
            admin.Post(r + "btnQuery", r + "txtMeetingName", N + "adm");
            Assert.Contains(Att, admin.Post(null, "__EVENTTARGET", r + "lvMeetingsList$ctl01$lbtStat"));
            admin.Get("Meeting/SetStatTime.aspx");
            // The report posted from the date form lists the meeting held today.
            admin.Post(s + "btnGetReport", s + "txtStatFrom", DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd"), s + "txtStatTo", DateTime.Today.ToString("yyyy-MM-dd"));
            Assert.Contains(N + "adm", admin.Html);
        }
        finally
        {
            new MeetinglogBLL().delete(log.Id);
        }
    }

    [Fact]
    public void MeetingMadeWithTheFullFormAndItsInviteeShownChangedAndDeleted()
    {
        const string a = C + "MeetingAddControl1$", p = "AttendeesControl1$", d = C + "MeetingDetailControl1$";
        var form = As(Org);
        form.Get("Meeting/MyMeetings.aspx");
        form.Post(C + "MyMeetingsControl1$btnNewMeeting");
        var popup = form.Window();
        popup.Get("Meeting/Attendees.aspx?count=0&flag=1");
        // Two typed attendees. The page may list them in either order, hence the two-way regex
        // below.
        foreach (string typed in new[] { "x", "y" }) popup.Post(p + "btnAddAttendee", p + "txtName", N + typed, p + "txtEmail", N + typed + "@localhost", p + "txtTelephone", "");
        popup.Post(p + "btnSubmit", Box(popup.Html, N + "x"), "on", Box(popup.Html, N + "y"), "on");
        Assert.Matches(N + "y, " + N + "x<|" + N + "x, " + N + "y<", Shut(form, a + "ibtShut"));
        DateTime start = DateTime.Today.AddDays(2).AddHours(10);
        form.Post(a + "btnSubmit", Fields(a, N + "full", start));
        int id = Id(form);
        // Fields gives a duration of 1 h 30, so the end is 90 minutes after start.
        Assert.Equal(start.AddMinutes(90), rooms.GetById(id.ToString()).EndTime.Value);
        Assert.Contains(N + "full", form.Get("Meeting/MeetingDetail.aspx?meetingId=" + id + "&backFlag=2"));
        Assert.Contains(N + "x@localhost", form.Post(d + "btnAttendees"));
        form.Get("Meeting/MeetingUpdate.aspx?meetingId=" + id + "&backFlag=2");
        // The update renames the meeting and moves it four hours later. The stored name and begin
        // time are checked together.
        form.Post(U + "btnSubmit", Fields(U, N + "upd", start.AddHours(4)));
        MeetingRoom room = rooms.GetById(id.ToString());
        Assert.Equal(N + "upd " + start.AddHours(4), room.MeetingName + " " + room.BeginTime);
        form.Get("Meeting/MeetingDetail.aspx?meetingId=" + id + "&backFlag=2");
        form.Post(d + "btnDelete");
        Assert.Equal(2, rooms.GetById(id.ToString()).ChangeFlag);
    }

    [Fact]
    public void MeetingMadeWithTheQuickForm()
    {
        const string q = C + "QuickAddMeetingControl1$";
        var site = As(Org);
        site.Get("Meeting/QuickAddMeeting.aspx");
        DateTime start = DateTime.Today.AddDays(3).AddHours(9);
        site.Post(q + "btnSubmit", Fields(q, N + "quick", start));
        MeetingRoom room = rooms.GetById(Id(site).ToString());
        // The quick form stores name and start as posted and makes the logged-in user the
        // ContractUser.
        Assert.Equal(N + "quick " + start + " " + Org, room.MeetingName + " " + room.BeginTime + " " + room.ContractUser);
    }

    [Fact]
    public void TemplateCopyEditedInItsThreePopupsAndMade()
    {
        const string t = C + "MeetingTemplateControl1$", b = "EditMeetingBasicInformationControl1$", m = "EditMeetingTimeControl1$", p = "EditMeetingParametersControl1$";
        Users org = users.GetByUserName(Org);
        org.AmountOfAttendee = 5; // below the shipped template's 10: the check offers to edit a copy, which is left
        users.update(org);
        var form = As(Org);
        form.Get("Meeting/SelectTemplate.aspx?backFlag=2");
        form.Post(null, "__EVENTTARGET", T + "lbtAddMeeting");
        // The attendee-count check offers to edit a copy of the template. The copy's tempId is
        // kept only to show that the next selection gets a different one.
        form.Post(null, "__EVENTTARGET", C + "CheckAttendeesCountControl1$lbtEdit");
        Assert.EndsWith("/Meeting/MeetingTemplate.aspx", form.Url.AbsolutePath);
        string left = Regex.Match(form.Url.Query, @"tempId=(\d+)").Groups[1].Value;
        org.AmountOfAttendee = 50;
        users.update(org);
        form.Get("Meeting/SelectTemplate.aspx?backFlag=2");
        form.Post(null, "__EVENTTARGET", T + "lbtSelected");
        string temp = "?tempId=" + Regex.Match(form.Url.Query, @"tempId=(\d+)").Groups[1].Value;
        Assert.NotEqual("?tempId=" + left, temp);
        var popup = form.Window();
        popup.Get("Meeting/EditMeetingBasicInformation.aspx" + temp);
        // The three popups share the tempId and each saves one part of the copy: basic
        // information, time and parameters.
        popup.Post(b + "btnSubmit", b + "txtMeetingTheme", N + "copy", b + "txtAttendeeCount", "6", b + "txtChairmanPwd", "cp", b + "txtMeetingPwd", "rp", b + "txtVisitorPwd", "vp", b + "chkNeedPwd", "on", b + "rblOpen", "0");
        DateTime start = DateTime.Today.AddDays(4).AddHours(15);
        popup.Get("Meeting/EditMeetingTime.aspx" + temp);
        // Duration is 1 h 0, starting at 15:00 on the day four days from today.
        popup.Post(m + "btnSubmit", m + "txtBeginDate", start.ToString("yyyy-MM-dd"), m + "drpBeginHour", "15", m + "drpBeginMinute", "00", m + "drpContinueHour", "1", m + "drpContinueMinute", "0");
        popup.Get("Meeting/EditMeetingParameters.aspx" + temp);
        popup.Post(p + "btnSubmit", p + "drpNetBand", "512", p + "drpVideoType", "1", p + "drpVideoCount", "2", p + "rblLayout", "2");
        Assert.Contains(N + "copy", Shut(form, t + "ibtShutBasicInfo"));
        form.Post(t + "btnSubmit");
        MeetingRoom room = rooms.GetById(Id(form).ToString());
        // The new meeting traces the posted values: theme N + "copy", attendee count 6 in Brief,
        // the edited start, video count 2 in VideoCount and layout 2 in Scene.
        Assert.Equal(N + "copy 6 " + start + " 2 2", room.MeetingName + " " + room.Brief + " " + room.BeginTime + " " + room.VideoCount + " " + room.Scene);
    }
}
