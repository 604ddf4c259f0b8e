/*
 * Seeds a meeting room, template, vote, recording, contact, group, cascade server and department,
 * then builds each page's query string from their ids. It walks the page and service files under
 * the site's source folder, leaving out user controls and anything under bin. Each one is
 * requested as the logged-in administrator, and the test collects those that give no answer, fail
 * with a server error, or bounce to the login or time-out page. The seeded rows are removed in
 * finally.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using BLL;
using Model;
using SuperVComponents;
using Xunit;

public class SitePagesTests
{
    // Every page and web service opens for the administrator with the query string its callers pass (the client's pages
    // and the vote pages with theirs); the first three set the session values that others read (the portal entry with the time stamp its URL carries).
    [Fact]
    public void EveryPageOpensWithItsQueryString()
    {
        // The six-digit number is the room id, and with the pg prefix it is the name of each
        // seeded row, so the template can be found by that name.
        int m = new Random().Next(100000, 999999);
        string n = "pg" + m, e = new EncryptAndDecrypt().Encrypt("", "<DesKey>");
        var rooms = new MeetingRoomBLL();
        rooms.AddMeetingRoom(m, n, "", e, "", e, "", e, "", "noreg", 0, DateTime.Now, DateTime.Now.AddHours(1), 5, 256, 4, 2, "admin", 0, 0, 1);
        var temps = new MeetingTempBLL();
        temps.AddMeetingTemp(n, "", e, "", e, "", e, "noreg", 0, DateTime.Now, DateTime.Now.AddHours(1), 5, 256, 4, 2, "admin", 0, 1);
        // The template's id is read back by its unique name; indexing [0] throws if no row
        // matched.
        int t = ((MeetingTemp)temps.GetAll("MeetingName = '" + n + "'", null)[0]).Tempid;
        var vote = new Votetbl { Votename = n, Meetingid = m.ToString(), DateCreate = DateTime.Now, DateStart = DateTime.Now, DateEnd = 10, Operator = "admin" }; new VotetblBLL().add(vote);
        var program = new Program { Meetingid = m, UserName = "admin", StartTime = DateTime.Now, EndTime = DateTime.Now, FileName = n + ".wmv", FileLength = "1", Description = n, Type = "0" }; new ProgramBLL().add(program);
        var contact = new AddressBook { Name = n, Email = n + "@example.com", ContractUser = "admin" }; new AddressBookBLL().add(contact);
        var group = new Groups { GroupName = n, ContractUser = "admin" }; new GroupsBLL().add(group);
        var server = new Congservers { Nodename = n }; new CongserversBLL().add(server);
        var depart = new Depart { Name = n, Detail = "", Parentid = 0, Depthid = "000" + m }; new DepartBLL().add(depart);
        try
        {
            // Each entry separated by white space is a page path without extension, optionally
            // followed by its query. Placeholders {0} to {11} take the values listed below: {0} is
            // the room id, {5} is a shared file-page query naming the admin and the room, and {11}
            // is the encrypted current time. Splitting on line breaks also drops the indentation
            // of the verbatim string.
            string[] spec = string.Format(@"Vote/VoteList?meetingID={0}&operator=admin&language=english Meeting/MeetingAdd SuperVMeeting/DirectMeetingRoom?roomId={0}&userName=admin&throughFirewall=0&timeStamp={11}
                Department/AddDepartment?parentId=0&nodeValuePath=0 Department/UpdateDepartment?nodeValuePath=0&id={1} Users/AddUser?departId=0&nodeValuePath=000
                Users/UpdateUser?nodeValuePath=000&userId={2} Users/UpdateUserPwd?nodeValuePath=000&userId={2} Users/UpdateContact?backFlag=1&contactId={3} Users/UpdateGroup?groupId={4}
                FilesManagement/FileUpload?{5} FilesManagement/FilesList?{5} FilesManagement/FilesManage?{5} FilesManagement/MyFiles?{5} FilesManagement/MediaShare?{5}&mediaFile=a.flv
                FilesManagement/SwfShare?{5}&mediaFile=a.swf FilesManagement/SwfPlay?{5}&mediaFile=a.swf Meeting/AdvancedOptions?flag=1 Meeting/CascadeServersList?flag=1
                Meeting/SetupIETab?flag=1 Settings/Waiting?flag=1 Meeting/Attendees?count=5&flag=1 Meeting/SelectAttendeeGroup?count=5&flag=1 Meeting/SelectAttendeesFromAddressbook?count=5&flag=1
                Meeting/SelectAttendeesFromOrg?count=5&flag=1 Meeting/Agenda?meetingId={0}&backFlag=1 Meeting/AttendeesList?meetingId={0}&backFlag=1 Meeting/MeetingDetail?meetingId={0}&backFlag=1
                Meeting/MeetingFiles?meetingId={0}&backFlag=1 Meeting/MeetingUpdate?meetingId={0}&backFlag=1 Meeting/CheckOS?meetingId={0} Meeting/MeetingLog?meetingId={0}
                Meeting/MeetingReport?meetingId={0} Meeting/SetupOcx?meetingId={0} Meeting/ShowInfo?meetingId={0} Meeting/UpdateAgenda?meetingId={0} Meeting/UploadMeetingFiles?meetingId={0}
                Meeting/WelcomeToMeeting?meetingId={0} Meeting/Welcome?meetingId={0}&net=80 Meeting/SendNotice?meetingId={0}&flag=1 Meeting/MeetingInvitations?meetingId={0}&language=english
                Meeting/AgendaEdit?language=en-us&id={0} Meeting/MeetingInfo?language=english&userType=1&id={0} Meeting/CheckResources?backFlag=1&tempId={6} Meeting/EditMeetingTime?tempId={7}
                Meeting/EditMeetingBasicInformation?tempId={7} Meeting/EditMeetingParameters?tempId={7} Meeting/MeetingTemplate?backFlag=1&tempId={7} Meeting/SelectTemplate?backFlag=1
                Meeting/UserReport?userName=admin Meeting/UseReportForAdmin?statFrom=2000-01-01&statTo=2100-01-01 Replay/Program?meetingId={0} Replay/ProgramDetail?programId={8}
                Settings/UpdateSecondaryServer?id={9} SpeedTest?lg=english SpeedTestTowCard?lg=english testspeed?lg=en-us SuperVMeeting/EnterRoom?meetingId={0}&throughFirewall=0
                SuperVMeeting/SetupOcx?meetingId={0}&throughFirewall=0 TorleTroMeeting/DirectEnterRoom?meetingId={0}&throughFirewall=0 Vote/VoteEnd?language=english&top={10}
                SuperVMeeting/MeetingRoom?roomId={0}&userName=admin&throughFirewall=0&timeStamp={11} Vote/VoteResult?cmd=99&language=english&ID={10}
                Vote/VoteClient?cmd=1&operator=admin&language=english&meetingID={0}&top={10} Vote/Voting?cmd=1&language=english&meetingID={0}&top={10}",
                m, depart.Id, new UsersBLL().GetByUserName("admin").Id, contact.Id, group.Groupid, "userID=admin&userType=1&port=0&language=english&roomID=" + m,
                new MeetingTemplateBLL().GetMeetingTemplate().Templateid, t, program.Id, server.Id, vote.Voteid, new EncryptAndDecrypt().Encrypt(DateTime.Now.ToString("s"), "<DesKey>"))
                .Split(new[] { ' ', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            // Each path maps to its query with the leading '?', or to "" when the entry has none,
            // as for Meeting/MeetingAdd; ToDictionary throws if a path appears twice.
            var query = spec.ToDictionary(s => s.Split('?')[0], s => s.Substring(s.Split('?')[0].Length));
            var first = spec.Take(3).Select(s => s.Split('?')[0]).ToList();
            // The trailing slash lets Substring(src.Length) turn full file names into
            // site-relative paths such as Meeting/Agenda.aspx.
            string src = Path.Combine(Site.Dir, "QuariVia", "src") + "/";
            var site = new Site();
            // One logged-in session serves every request, so session values set by earlier pages
            // carry over to later ones.
            site.Login("admin", "admin");
            // Casting IndexOf to uint turns -1 into its largest value, so the three entry pages
            // sort as 0, 1 and 2, and the rest follow alphabetically. Remove(Length - 5) strips a
            // five-character extension such as .aspx to look up the query. A redirect to
            // Login.aspx or TimeOut.aspx counts only when the requested page is not that page
            // itself, since && binds before ||.
            var failed = Directory.GetFiles(src, "*.as?x", SearchOption.AllDirectories).Where(p => !p.EndsWith(".ascx") && !p.Contains("/bin/"))
                .Select(p => p.Substring(src.Length)).OrderBy(p => (uint)first.IndexOf(p.Remove(p.Length - 5))).ThenBy(p => p)
                .Select(p => p + (query.TryGetValue(p.Remove(p.Length - 5), out string q) ? q : "")).Where(p => site.Get(p) == null || site.Status >= 500
                    || Regex.IsMatch(site.Url.AbsolutePath, "/(Login|TimeOut).aspx$") && !p.StartsWith(site.Url.AbsolutePath.Substring(1))).ToList();
            Assert.Empty(failed);
        }
        finally
        {
            // Cleanup runs even when the walk throws, using the ids captured while seeding.
            rooms.DeleteMeetingRoom(m); rooms.delete(m); temps.delete(t);
            new AddressBookBLL().delete(contact.Id); new GroupsBLL().delete(group.Groupid); new CongserversBLL().delete(server.Id); new DepartBLL().delete(depart.Id);
        }
    }
}
