/*
 * Drives a meeting room through the business layer. The room is created for tomorrow and found in
 * the no-registration listing. It then gets files, a per-user file grant, a secondary server and a
 * vote limit. After it is deleted, the test expects its files gone and its limit read back as 1. A
 * second test checks that route history cleanup removes a route dated two hours back.
 */
using System;
using System.Linq;
using BLL;
using Model;
using Xunit;

public class BllMeetings
{
    [Fact]
    public void PublicMeetingListedThenDeletedWithItsRows()
    {
        // A random six-digit number is the room's Meetingid; a clash with an existing room is
        // unlikely but possible.
        int id = new Random().Next(100000, 999999);
        MeetingRoomBLL rooms = new MeetingRoomBLL();
        // A start tomorrow is meant to fall inside the three-day window that the listing assertion
        // relies on.
        DateTime start = DateTime.Today.AddDays(1);
        rooms.AddMeetingRoom(id, "m" + id, "", "", "", "", "", "", "", "noreg", 0, start, start.AddHours(2), 5, 256, 4, 2, "admin", 0, 0, 1);
        try
        {
            Assert.Contains(rooms.GetThreeDaysMeetingsListForNoReg().Cast<MeetingRoom>(), m => m.Meetingid == id);
            FilesBLL files = new FilesBLL();
            files.add(new Files { Meetingid = id, UserName = "admin", FileName = "a.txt", FileLength = "1", UploadTime = start, FileType = "txt" });
            files.UpdateCoverFile(id, "admin", "a.txt", "9");
            // UpdateCoverFile is expected to set the upload time to today, in place of the
            // tomorrow given when the file was added.
            Assert.Equal(DateTime.Today, files.GetByMeetingId(id.ToString()).UploadTime.Value.Date);
            // A user granted one restricted file sees that one, not the meeting's other restricted files.
            files.add(new Files { Meetingid = id, UserName = "admin", FileName = "b.txt", FileLength = "1", UploadTime = start, FileType = "txt" });
            files.add(new Files { Meetingid = id, UserName = "admin", FileName = "c.txt", FileLength = "1", UploadTime = start, FileType = "txt" });
            // GetAll takes a raw SQL filter; the Id of b.txt is read back so the grant row can
            // point at it.
            int granted = ((Files)files.GetAll("MeetingID = " + id + " and FileName = 'b.txt'", null)[0]).Id;
            // The grant is written straight into FileUser through the data layer, for a user ID
            // that has no account.
            new DAL.FilesDAL().ExecuteNonQuery("insert into FileUser (MeetingID, FileID, UserID) values (" + id + ", " + granted + ", 'u" + id + "')");
            Assert.Equal(new[] { "b.txt" }, files.GetFilesListForUsers(id, "u" + id).Tables[0].Rows.Cast<System.Data.DataRow>().Select(r => (string)r["FileName"]));
            CongauthBLL servers = new CongauthBLL();
            servers.AddSecondaryServerForMeetingroom(id, "node");
            servers.ExecuteSQLDeleteSecondaryServer(id.ToString(), "node");
            Assert.Empty(servers.GetSecondaryServersListByRoomID(id.ToString()));
            SysTblBLL voteLimits = new SysTblBLL();
            voteLimits.ExecuteSQLAddSetting(id, 3);
            Assert.Equal(3, voteLimits.GetLimitSetting(id.ToString()));

            rooms.DeleteMeetingRoom(id);
            Assert.DoesNotContain(rooms.GetThreeDaysMeetingsListForNoReg().Cast<MeetingRoom>(), m => m.Meetingid == id);
            Assert.Empty(files.GetFilesListForAdmin(id));
            // The limit of 3 is expected to go with the room, and 1 is read back in its place.
            Assert.Equal(1, voteLimits.GetLimitSetting(id.ToString()));
        }
        finally
        {
            // Runs even after DeleteMeetingRoom, so a test that stops early still leaves no room;
            // the FileUser rows are removed by direct SQL.
            rooms.delete(id);
            new DAL.FilesDAL().ExecuteNonQuery("delete from FileUser where MeetingID = " + id);
        }
    }

    [Fact]
    public void HistoryCleanupDeletesOldRoutes()
    {
        RouteBLL routes = new RouteBLL();
        string ip = "r" + Guid.NewGuid().ToString("N").Substring(0, 8);
        // Dated two hours back so that DeleteHistoryData treats the route as history.
        routes.add(new Route { Ip = ip, AddTime = DateTime.Now.AddHours(-2) });
        routes.DeleteHistoryData();
        Assert.Empty(routes.GetAll("Ip = '" + ip + "'", null));
    }
}
