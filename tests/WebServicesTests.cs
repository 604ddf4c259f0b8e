/*
 * Drives each web service by posting hand-built SOAP envelopes, then checks the answers against
 * rows seeded through the business layer or against the site's own pages. Soap caches each
 * service's target namespace from its WSDL, builds the header and body, and returns the decoded
 * result text; Call fixes the admin password. Each test seeds rows named with the shared random
 * suffix N and removes or restores what it changed in finally. A wrong password yields an empty or
 * zero answer instead of a fault.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using BLL;
using Model;
using Xunit;

// The four web services over SOAP 1.1 with the soapHeader user name and password; one test per service.
[Collection("Settings")]
public class WebServicesTests
{
    /// <summary>
    /// Six hex characters after ws make the names unique to this run, so name filters find only
    /// this run's rows.
    /// </summary>
    private static readonly string N = "ws" + Guid.NewGuid().ToString("N").Substring(0, 6);
    /// <summary>
    /// Keyed by service name; the lock in Soap guards it against concurrent callers.
    /// </summary>
    private static readonly Dictionary<string, string> Namespaces = new Dictionary<string, string>();

    // Calls a method with name/value argument pairs and returns its result text ("" for an empty answer).
    internal static string Soap(string service, string password, string method, params object[] args)
    {
        new Site(); // starts the site unless it answers
        string url = Site.Root + "WebServices/" + service + ".asmx";
        var client = new WebClient { Encoding = Encoding.UTF8 };
        string ns;
        lock (Namespaces)
            if (!Namespaces.TryGetValue(service, out ns))
                Namespaces[service] = ns = Regex.Match(client.DownloadString(url + "?WSDL"), "targetNamespace=\"([^\"]*)\"").Groups[1].Value;
        var body = new StringBuilder();
        // Arguments come as name and value pairs, and a trailing name without a value is ignored.
        // Values are XML-escaped but names are not, so each name must be a valid element name.
        for (int i = 0; i + 1 < args.Length; i += 2) body.Append("<" + args[i] + ">" + SecurityElement.Escape(args[i + 1].ToString()) + "</" + args[i] + ">");
        client.Headers["Content-Type"] = "text/xml; charset=utf-8";
        // SOAPAction is the service namespace with the method name appended, in quotes.
        client.Headers["SOAPAction"] = "\"" + ns + method + "\"";
        // The header and body elements take the service namespace, and the password is inserted
        // unescaped.
        string answer = client.UploadString(url, "<Envelope xmlns=\"http://schemas.xmlsoap.org/soap/envelope/\"><Header><SuperVSoapheader xmlns=\"" + ns
            + "\"><username>admin</username><password>" + password + "</password></SuperVSoapheader></Header><Body><" + method + " xmlns=\"" + ns + "\">" + body + "</" + method + "></Body></Envelope>");
        // Singleline lets the result span lines, and HtmlDecode turns the escaped XML inside the
        // result back into markup, so tests can compare tags such as <ReplayConfiguration>.
        return WebUtility.HtmlDecode(Regex.Match(answer, "<" + method + "Result>(.*)</" + method + "Result>", RegexOptions.Singleline).Groups[1].Value);
    }

    private static string Call(string service, string method, params object[] args)
    {
        return Soap(service, "admin", method, args);
    }

    private static int Meeting(DateTime start)
    {
        // The room runs ten hours from start and is named N, so the name filters below can find
        // it.
        int id = new Random().Next(100000, 999999);
        new MeetingRoomBLL().AddMeetingRoom(id, N, "", "", "", "", "", "", "", "noreg", 0, start, start.AddHours(10), 5, 256, 4, 2, "admin", 0, 0, 1);
        return id;
    }

    [Fact]
    public void ConfigurationServiceSetsReplayServerAndReportsLicenceAndServer()
    {
        var sys = new SysSettingBLL();
        // The replay settings are saved first and written back in finally, because SetReplayServer
        // changes shared configuration.
        TSysSetting seed = sys.GetVodSettings();
        try
        {
            // The setter answers "1" on success, and the getter echoes both values in one XML
            // block.
            Assert.Equal("1", Call("ConfigurationService", "SetReplayServer", "serverIp", "127.0.0.7", "replayPath", N));
            Assert.Equal("<ReplayConfiguration><ReplayServerIP>127.0.0.7</ReplayServerIP><Path>" + N + "</Path></ReplayConfiguration>", Call("ConfigurationService", "GetReplayConfig"));
            Assert.Contains("<LicenseCount>0</LicenseCount><H323>Not enabled</H323>", Call("ConfigurationService", "GetLicenseInfo", "language", "en-us"));
            Assert.Contains("<ServerName>" + new NodesettingBLL().GetServerSetting().Nodename + "</ServerName>", Call("ConfigurationService", "GetServerInfo", "language", "en-us"));
        }
        finally
        {
            sys.update(seed);
        }
    }

    [Fact]
    public void MeetingServiceAddsMeetingsTheSiteListsThenUpdatesAndDeletesThem()
    {
        const string m = "MeetingService";
        // These arguments are shared by add and update; times use the sortable s format.
        object[] rest = { "adminPwd", "a1", "roomPwd", "r1", "visitorPwd", "v1", "needPwd", "true", "publicMeeting", "true",
            "startTime", DateTime.Now.ToString("s"), "endTime", DateTime.Now.AddHours(2).ToString("s"), "attendeesCount", 5 };
        object[] video = { "netBand", 512, "videoType", 2, "videoCount", 4 };
        var rooms = new MeetingRoomBLL();
        // AddMeeting answers with the new room id as text, and int.Parse throws if the answer is
        // anything else.
        int id = int.Parse(Call(m, "AddMeeting", new object[] { "meetingTheme", N }.Concat(rest).ToArray()));
        int advanced = int.Parse(Call(m, "AdvancedAddMeeting", new object[] { "meetingTheme", N + "a" }.Concat(rest).Concat(video).ToArray()));
        try
        {
            // An anonymous request to Default.aspx must list the public meeting by name between
            // tags.
            Assert.Contains(">" + N + "<", new Site().Get("Default.aspx"));
            var site = new Site();
            site.Login("admin", "admin");
            Assert.Contains(N + "a", site.Get("Meeting/MeetingManage.aspx"));
            Assert.Contains("<MeetingPwd>r1</MeetingPwd>", Call(m, "GetMeetingRoomInfoForAdmin", "roomId", id));
            Assert.Equal("1", Call(m, "UpdateMeeting", new object[] { "roomId", id, "meetingTheme", N + "u" }.Concat(rest).ToArray()));
            Assert.Contains("<MeetingTheme>" + N + "u</MeetingTheme>", Call(m, "GetMeetingRoomInfo", "roomId", id));
            // Index 1 holds the netBand value, so the advanced update sends 1024 and the stored
            // Bandwidth must match it.
            video[1] = 1024;
            Assert.Equal("1", Call(m, "AdvancedUpdateMeeting", new object[] { "roomId", advanced, "meetingTheme", N + "a" }.Concat(rest).Concat(video).ToArray()));
            Assert.Equal(1024, rooms.GetById(advanced.ToString()).Bandwidth);
            // The filter N also finds the room named N + "a", so the name filter is not an exact
            // match.
            Assert.Contains("<RoomID>" + advanced + "</RoomID>", Call(m, "GetMeetingsForManagement", "meetingName", N, "language", "en-us"));
            Assert.Contains("<RoomID>" + id + "</RoomID>", Call(m, "GetMeetingsCreatedBy", "userName", "admin", "meetingName", N, "language", "en-us"));
            Assert.StartsWith(new SupervSettingsBLL().GetDefaultUrl() + "SuperVMeeting/MeetingRoom.aspx?roomId=" + id + "&", Call(m, "GetMeetingRoomUrl", "roomId", id, "displayName", N, "directEnter", "false", "throughFirewall", "false"));

            MeetingRoom room = rooms.GetById(id.ToString());
            room.Flag = 1; // the meeting server has started it
            rooms.update(room);
            Assert.Equal("true", Call(m, "GetIfMeetingInProgress", "roomId", id));
            Assert.Contains("<RoomID>" + id + "</RoomID>", Call(m, "GetInProgressMeetings", "meetingName", N));
            Assert.Contains("<RoomID>" + id + "</RoomID>", Call(m, "GetMeetingsList", "meetingName", N, "language", "en-us"));

            // Each delete answers "1", so both together read "11", and the page must then no
            // longer show N.
            Assert.Equal("11", Call(m, "DeleteMeeting", "roomId", id) + Call(m, "DeleteMeeting", "roomId", advanced));
            Assert.DoesNotContain(N, site.Get("Meeting/MeetingManage.aspx"));
        }
        finally
        {
            // These deletes also run when the test fails before the service deletes.
            rooms.delete(id);
            rooms.delete(advanced);
        }
    }

    [Fact]
    public void ReplayServiceListsRecordingsAndKeepsTheirNotes()
    {
        const string r = "ReplayService";
        int id = Meeting(DateTime.Now);
        var programs = new ProgramBLL();
        var program = new Program { Meetingid = id, UserName = "admin", StartTime = DateTime.Now, FileName = "a.wmv", Type = "WMV", FileLength = "1" };
        programs.add(program);
        try
        {
            Assert.Contains("<MeetingID>" + id + "</MeetingID>", Call(r, "GetMeetingsForReplay"));
            // An empty userName is passed, and the recording seeded above must still be listed.
            Assert.Contains("<ProgramId>" + program.Id + "</ProgramId>", Call(r, "GetRecordFiles", "roomId", id, "userName", ""));
            Assert.Equal("1", Call(r, "GetRecordFilesCount", "roomId", id));
            Assert.Equal("1", Call(r, "UpdateNote", "programId", program.Id, "programNote", N));
            Assert.Contains("<Note>" + N + "</Note>", Call(r, "GetProgramInfo", "programId", program.Id));
        }
        finally
        {
            programs.delete(program.Id);
            new MeetingRoomBLL().delete(id);
        }
    }

    [Fact]
    public void StatisticsServiceReportsUseLogsAndCounts()
    {
        const string s = "StatisticsService";
        // The meeting starts at 08:00 today and its log at 09:00, both inside the window from
        // today's midnight to the next.
        int id = Meeting(DateTime.Today.AddHours(8));
        var rooms = new MeetingRoomBLL();
        MeetingRoom room = rooms.GetById(id.ToString());
        room.OnlineCount = 2;
        rooms.update(room);
        var logs = new MeetinglogBLL();
        var log = new Meetinglog { Meetingid = id.ToString(), Username = N, BeTime = DateTime.Today.AddHours(9), Flag = 1 };
        logs.add(log);
        string from = DateTime.Today.ToString("yyyy-MM-dd HH:mm:ss"), to = DateTime.Today.AddDays(1).ToString("yyyy-MM-dd HH:mm:ss");
        try
        {
            Assert.Contains("<MeetingTheme>" + N + "</MeetingTheme>", Call(s, "GetUseReport", "dateFrom", from, "dateTo", to, "language", "en-us"));
            Assert.Contains("<UserName>" + N + "</UserName>", Call(s, "GetMeetingRoomLog", "roomId", id, "language", "en-us"));
            // The log's user name N has exactly one meeting, which gives a total of 1.
            Assert.Contains("<MeetingTotal>1</MeetingTotal>", Call(s, "GetUserUseReport", "userName", N));
            Assert.Equal("1", Call(s, "GetMeetingroomAttendeesCount", "roomId", id, "dateFrom", from, "dateTo", to));
            Assert.Equal("2", Call(s, "GetMeetingroomOnlineCount", "roomId", id));
            // The same count asked for with a wrong password reads "0" rather than 2.
            Assert.Equal("0", Soap(s, "x", "GetMeetingroomOnlineCount", "roomId", id));
        }
        finally
        {
            logs.delete(log.Id);
            rooms.delete(id);
        }
    }

    [Fact]
    public void WrongPasswordGetsTheEmptyAnswer()
    {
        // With a wrong password the getters answer with an empty result and the setter with "0".
        Assert.Equal("", Soap("ConfigurationService", "x", "GetReplayConfig"));
        Assert.Equal("0", Soap("ConfigurationService", "x", "SetReplayServer", "serverIp", "127.0.0.8", "replayPath", N));
        Assert.Equal("", Soap("MeetingService", "x", "GetMeetingsForManagement", "meetingName", "", "language", "en-us"));
        Assert.Equal("", Soap("ReplayService", "x", "GetMeetingsForReplay"));
        Assert.Equal("", Soap("StatisticsService", "x", "GetUserUseReport", "userName", "admin"));
    }
}
