/*
 * Drives the running site the way the meeting client does, opening pages with the meeting, user
 * and language in the query string, and also covers the logged-in replay pages. Each test creates
 * its own meeting room with a random id, tags its data with the per-run prefix N, and drops the
 * room in finally. Setup and result checks call the business layer directly, while page actions go
 * through Site sessions that each have their own cookies.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using BLL;
using Model;
using SuperVComponents;
using Xunit;

// Pages the meeting client opens with its values in the query string, and replay, through the started site.
public class SiteClientPagesTests
{
    /// <summary>
    /// Six hex digits from a new GUID, fixed for the whole run (for example cp3fa91c); tests find
    /// their own rooms, files and mails by this text.
    /// </summary>
    private static readonly string N = "cp" + Guid.NewGuid().ToString("N").Substring(0, 6);

    private static int Meeting()
    {
        int id = new Random().Next(100000, 999999);
        new MeetingRoomBLL().AddMeetingRoom(id, N + id, "", "", "", new EncryptAndDecrypt().Encrypt("", "<DesKey>"), "", "", "", "noreg", 0, DateTime.Now, DateTime.Now.AddHours(1), 5, 256, 4, 2, "admin", 0, 0, 1);
        return id;
    }

    private static void Drop(int id)
    {
        var rooms = new MeetingRoomBLL();
        rooms.DeleteMeetingRoom(id);
        rooms.delete(id);
    }

    /// <summary>
    /// CallerFilePath fills in this source file's path at compile time, so the upload folder below
    /// is found in the source tree, not in the test output folder.
    /// </summary>
    private static string Here([CallerFilePath] string file = "") => Path.GetDirectoryName(file);

    [Fact]
    public void MeetingInfoShowsTheMeetingAndItsAgendaIsEdited()
    {
        int id = Meeting();
        try
        {
            var site = new Site();
            Assert.Contains(N + id, site.Get("Meeting/MeetingInfo.aspx?language=english&id=" + id + "&userType=1"));
            site.Post("btnEdit");
            // This post uses the form that btnEdit returned, because Post reads the hidden fields
            // and the action from the current Html.
            site.Post("btnAgendaAdd", "txtAgendaContent", N + " agenda");
            Assert.EndsWith("/Meeting/MeetingInfo.aspx", site.Url.AbsolutePath);
            Assert.Contains(N + " agenda", site.Html);
        }
        finally { Drop(id); }
    }

    [Fact]
    public void InvitationMailsTheMeetingsLinkAndRefusesAnEmptyOrBadAddress()
    {
        int id = Meeting();
        try
        {
            var site = new Site();
            site.Get("Meeting/MeetingInvitations.aspx?language=english&meetingId=" + id);
            Assert.Contains("has been sent", site.Post("btnSend", "txtEmail", N + "@example.com"));
            string mail = Site.Mails("To: " + N + "@example.com")[0];
            // The body is taken as everything after the first empty line and decoded from base64
            // as UTF-8 text, which must contain the ShowInfo.aspx link for this meeting.
            string body = Encoding.UTF8.GetString(Convert.FromBase64String(mail.Substring(mail.IndexOf("\n\n") + 2)));
            Assert.Contains("Meeting/ShowInfo.aspx?meetingId=" + id, body);
            Assert.Contains("could not be sent", site.Post("btnSend", "txtEmail", "no address"));
            Assert.Contains("could not be sent", site.Post("btnSend", "txtEmail", ""));
        }
        finally { Drop(id); }
    }

    [Fact]
    public void FilesUploadedListedSharedAndDeleted()
    {
        int id = Meeting();
        // The query string makes N the user and passes the room id; row is the name prefix of the
        // first item in the file list (ctl01).
        string q = "?userID=" + N + "&roomID=" + id + "&language=english&userType=1&port=0", row = "dl_FilesList$ctl01$";
        try
        {
            var site = new Site();
            site.Get("FilesManagement/FileUpload.aspx" + q);
            site.PostFile("cmd_FileUpload", "FileUpload1", "doc.swf", new byte[] { 70, 87, 83 });
            site.Get("FilesManagement/FileUpload.aspx" + q);
            Assert.Contains("doc.swf", site.PostFile("cmd_FileUpload", "FileUpload1", "clip.flv", new byte[] { 70, 76, 86 }));
            Assert.Contains("clip.flv", site.Html);
            // An image button posts its click point as name.x and name.y. Here it selects the
            // first row, which the assertion expects to be clip.flv, and sharing must answer with
            // syncPlay() plus the user folder and file name.
            site.Post(null, row + "ibt_Play.x", "1", row + "ibt_Play.y", "1");
            Assert.Contains("title='syncPlay()" + N + "/clip.flv'", site.Post("cmd_Share"));
            site.Get("FilesManagement/FilesList.aspx" + q);
            site.Post(null, "dl_FilesList$ctl02$ibt_Play.x", "1", "dl_FilesList$ctl02$ibt_Play.y", "1");
            Assert.Contains("title='syncPlay()" + N + "/doc.swf'", site.Post("cmd_Share"));
            Assert.Contains("clip.flv", site.Get("FilesManagement/MyFiles.aspx" + q));
            site.Get("FilesManagement/FilesManage.aspx" + q);
            // Setting __EVENTTARGET with no button copies the __doPostBack of the first row's
            // delete link; afterwards clip.flv must be gone and doc.swf must remain.
            site.Post(null, "__EVENTTARGET", row + "lbt_Delete");
            Assert.DoesNotContain("clip.flv", site.Html);
            Assert.Contains("doc.swf", site.Html);
            // A type not listed is kept as unknown.
            site.Get("FilesManagement/FileUpload.aspx" + q);
            Assert.Contains("notes.csv", site.PostFile("cmd_FileUpload", "FileUpload1", "notes.csv", new byte[] { 97 }));
        }
        finally
        {
            Drop(id);
            // Uploads are stored under QuariVia/src/UploadFiles/<room id>, so that folder and its
            // contents are removed after the room is dropped.
            Directory.Delete(Path.Combine(Here(), "..", "QuariVia", "src", "UploadFiles", id.ToString()), true);
        }
    }

    [Fact]
    public void VotesCountedOncePerNameOrAddressAsTheLimitSaysUntilStopped()
    {
        int id = Meeting();
        const string list = "VoteListControl1$lvVoteList$ctl01$";
        try
        {
            new VotetblBLL().add(new Votetbl { Votename = "older", Meetingid = id.ToString(), DateCreate = DateTime.Now });
            string entry = "Vote/VoteList.aspx?meetingID=" + id + "&operator=admin&language=english";
            var op = new Site();
            op.Get(entry);
            op.Get("Vote/VoteAdd.aspx");
            Assert.Contains("enter the vote subject", op.Post("cmd_Submit", "txt_Describe", "", "txt_Content1", "Red", "txt_Content2", "Blue"));
            Assert.Contains("option is too long", op.Post("cmd_Submit", "txt_Describe", N, "txt_Content1", new string('r', 51), "txt_Content2", "Blue"));
            Assert.Contains(N, op.Post("cmd_Submit", "txt_Describe", N, "txt_Content1", "Red", "txt_Content2", "Blue"));
            // The first entry of GetVoteList is taken as the vote the operator just made.
            int vote = ((Votetbl)new VotetblBLL().GetVoteList(id.ToString())[0]).Voteid;
            var items = new ResultTblBLL().GetVoteResult(vote); // the abstain item first, then the vote's own
            string red = ((ResultTbl)items[1]).Itemid.ToString(), blue = ((ResultTbl)items[2]).Itemid.ToString();
            // Each voter gets a new Site and so a new cookie session, then opens the vote page and
            // posts the chosen item.
            Func<string, string, string> cast = (who, item) =>
            {
                var s = new Site();
                s.Get("Vote/VoteClient.aspx?top=" + vote + "&operator=" + who + "&language=english&meetingID=" + id);
                return s.Post("cmd_Vote", "rbl_VoteItems", item);
            };
            Action<string> limit = by => { var s = new Site(); s.Get(entry); s.Get("Vote/VoteSetup.aspx"); s.Post("cmd_Submit", "rbl_VoteProperty", by); };
            limit("2"); // one vote per name
            op.Get(entry);
            Assert.Contains("title='VoteClient.aspx?cmd=1&top=" + vote, op.Post(null, "__EVENTTARGET", list + "lbtVote"));
            Assert.Contains("cmd_Stop", op.Post("cmd_Vote", "rbl_VoteItems", red));
            // Under the one-vote-per-name rule, alice's second vote must be refused; bob's abstain
            // then counts for the abstain item.
            cast("alice", red);
            Assert.Contains("already voted", cast("alice", blue));
            var bob = new Site();
            bob.Get("Vote/VoteClient.aspx?top=" + vote + "&operator=bob&language=english&meetingID=" + id);
            bob.Post("cmd_Abstain");
            limit("3"); // one vote per address
            // Every Site calls from the same local address, so under the per-address rule carol's
            // vote is taken and dave's is refused.
            cast("carol", blue);
            Assert.Contains("already voted", cast("dave", red));
            Assert.Contains("title='VoteList.aspx?cmd=1&ID=" + vote, op.Post("cmd_Stop"));
            Assert.Contains("vote has ended", cast("erin", blue));
            op.Get(entry);
            op.Post(null, "__EVENTTARGET", list + "lbtView");
            // Final counts are Red 2 (op and alice), Blue 1 (carol) and Abstain 1 (bob), four in
            // all, giving 50%, 25% and 25%; dave and erin are not counted.
            Assert.Matches("Red</td>\\s*<td>.*?50%</td>\\s*<td>2</td>", op.Html);
            Assert.Matches("Blue</td>\\s*<td>.*?25%</td>\\s*<td>1</td>", op.Html);
            Assert.Matches("Abstain</td>\\s*<td>.*?25%</td>\\s*<td>1</td>", op.Html);
            op.Get(entry);
            Assert.DoesNotContain(N, op.Post(null, "__EVENTTARGET", list + "lbtDelete"));
        }
        finally { Drop(id); }
    }

    [Fact]
    public void ReplayListsRecordedMeetingsPlaysFromTheReplayServerShowsAndDeletesPrograms()
    {
        int id = Meeting();
        var programs = new ProgramBLL();
        // Two recordings: the WMV must appear as an mms link to the replay server, and the AVI as
        // a file under UploadFiles/<room>/<user>/.
        programs.add(new Program { Meetingid = id, UserName = N, StartTime = DateTime.Now, FileName = N + ".wmv", Type = "WMV" });
        programs.add(new Program { Meetingid = id, UserName = N, StartTime = DateTime.Now, FileName = N + ".avi", Type = "AVI" });
        const string c = "ctl00$ContentPlaceHolder1$ReplyProgramControl1$", row = c + "lvProgramList$ctl0";
        var settings = new SysSettingBLL();
        TSysSetting vod = settings.GetVodSettings();
        string vodIp = vod.Vodip;
        try
        {
            var site = new Site();
            site.Login("admin", "admin");
            site.Get("Replay/MeetingReplay.aspx");
            // The pattern finds this room's row, expects 2 in the cell after the name to match the
            // two programs added, and captures the link's __doPostBack target; &#39; is the
            // encoded quote.
            string target = Regex.Match(site.Html, id + "</td><td>" + N + id + "</td><td>2</td>\\s*<td><a[^>]*?__doPostBack\\(&#39;([^&]*)&#39;").Groups[1].Value;
            vod.Vodip = "127.0.0.1";
            settings.update(vod);
            site.Post(null, "__EVENTTARGET", target);
            vod.Vodip = vodIp;
            settings.update(vod);
            Assert.Contains("href=\"mms://127.0.0.1/" + N + ".wmv\"", site.Html);
            Assert.Contains("/UploadFiles/" + id + "/" + N + "/" + N + ".avi\"", site.Html);
            site.Post(c + "btnShowDetail", row + "1$CheckBoxSelectAllItems", "on");
            Assert.EndsWith("/Replay/ProgramDetail.aspx", site.Url.AbsolutePath);
            Assert.Contains(N, site.Html);
            site.Get("Replay/Program.aspx?meetingId=" + id);
            site.Post(c + "btnDelete", row + "1$CheckBoxSelectAllItems", "on", row + "2$CheckBoxSelectAllItems", "on");
            Assert.Equal(0, programs.GetFileQuantity(id));
        }
        finally
        {
            vod.Vodip = vodIp;
            settings.update(vod);
            Drop(id);
        }
    }
}
