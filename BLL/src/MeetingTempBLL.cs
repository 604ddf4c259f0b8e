/*
 * Stores MeetingTemp rows that hold a meeting's settings, including both hashed and plain
 * passwords, through MeetingTempDAL. AddMeetingTemp writes a complete row stamped with the current
 * time, and GetEditMeetingTemp finds a user's row with the highest TempID. The three Update
 * methods each load a row by id and overwrite one group of fields, so these groups can be saved
 * separately. DeleteHistoryMeetingTemp clears rows added more than a day ago. User-supplied
 * strings pass through EscapeSql before they are spliced into SQL.
 */
using System;
using System.Collections.Generic;
using Model;
using DAL;

namespace BLL
{
	 public class MeetingTempBLL
	{
		private MeetingTempDAL dal;
		public MeetingTempBLL()
		{
			dal = new MeetingTempDAL();
		}
		/// <summary>
		/// Doubles each single quote so the value can sit inside a quoted SQL literal; for example
		/// O'Neil becomes O''Neil. Null comes back as null.
		/// </summary>
		private static string EscapeSql(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}
		public void add(MeetingTemp MeetingTemp)
		{
			dal.add(MeetingTemp);
		}
		public void update(MeetingTemp MeetingTemp)
		{
			dal.update(MeetingTemp);
		}
		public void delete(int tempId)
		{
			dal.delete(tempId);
		}
        public void ExecuteSQLDeleteMeetingTemp(int tempId) 
        {
            // Runs a raw SQL delete by tempID instead of going through the DAL's own delete
            // method.
            dal.ExecuteNonQuery("delete from MeetingTemp where tempID = " + tempId);
        }
        public void DeleteHistoryMeetingTemp()
        {
            // The cutoff is local time formatted as 'yyyy-MM-dd HH:mm:ss' text. A row added at
            // 09:00 yesterday is removed by a call made after 09:00 today.
            dal.ExecuteNonQuery("delete from MeetingTemp where AddTime < '"+System.DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd HH:mm:ss")+"'");
        }
		public MeetingTemp GetById(string tempId)
		{
			return dal.GetById(tempId);
		}
		public System.Collections.IList GetAll(string where, string orderBy)
		{
			return dal.GetAll(where, orderBy);
		}
        public Model.MeetingTemp GetEditMeetingTemp(string userName)
        {
            // GetTop returns a single row, which is the row with the highest TempID for this
            // ContractUser.
            return dal.GetTop("ContractUser = '" + EscapeSql(userName) + "'","order by TempID desc");
        }
		public void AddMeetingTemp(string meetingTheme, string adminPwdMD5,string adminPwd,string roomPwdMD5,string roomPwd,
                                    string visitorPwdMD5, string visitorPwd, string guestFlag,int nonOpen,
                                            System.DateTime startTime, System.DateTime endTime, int attendeesCount, int netBand,
                                            int videoCount, int videoFlag, string contactUser, int meetingTypeFlag,int scene)
		{
            Model.MeetingTemp meteingTemp = new MeetingTemp();
            meteingTemp.MeetingName = meetingTheme;
            // The hashed passwords go to ChairManPwd, MeetingPwd and VisitorMeetingPwd, while the
            // plain ones are kept alongside in AdminPwd, RoomPwd and VisitorPwd.
            meteingTemp.ChairManPwd = adminPwdMD5;
            meteingTemp.MeetingPwd = roomPwdMD5;
            meteingTemp.RoomPwd = roomPwd;
            meteingTemp.AdminPwd = adminPwd;
            meteingTemp.VisitorMeetingPwd = visitorPwdMD5;
            meteingTemp.VisitorPwd = visitorPwd;
            // ChairMan, FunctionList, Audiocfg and Control get fixed values here, so callers
            // cannot set them through this method.
            meteingTemp.ChairMan = string.Empty;
            meteingTemp.Members = guestFlag;
            meteingTemp.EveryOne = nonOpen;
            meteingTemp.BeginTime = System.Convert.ToDateTime(startTime);
            meteingTemp.EndTime = System.Convert.ToDateTime(endTime);
            meteingTemp.Brief = attendeesCount;
            meteingTemp.FunctionList = "0";
            meteingTemp.Bandwidth = netBand;
            meteingTemp.VideoCount = videoCount;
            meteingTemp.Videocfg = videoFlag;
            meteingTemp.Audiocfg = 1;
            meteingTemp.ContractUser = contactUser;
            // The type flag is stored as text; for example 2 becomes "2".
            meteingTemp.MeetingType = meetingTypeFlag.ToString();
            meteingTemp.Control = 1;
            meteingTemp.Scene = scene;
            // DeleteHistoryMeetingTemp compares against AddTime, so a row added here becomes
            // eligible for removal one day later.
            meteingTemp.AddTime = System.DateTime.Now;
            dal.add(meteingTemp);
		}

        public void UpdateBasicInfo(int tempId, string meetingTheme, string adminPwdMD5, string adminPwd, string roomPwdMD5, string roomPwd,
                                    string visitorPwdMD5, string visitorPwd, int nonOpen, int attendeesCount,
                                    string contactUser, int meetingTypeFlag)
        {
                Model.MeetingTemp meteingTemp = new MeetingTemp();
                // The row must already exist, because the loaded object is written to directly.
                // Fields not assigned here keep their stored values.
                meteingTemp = GetById(tempId.ToString());
                meteingTemp.Tempid = tempId;
                meteingTemp.MeetingName = meetingTheme;
                meteingTemp.ChairManPwd = adminPwdMD5;
                meteingTemp.AdminPwd = adminPwd;
                meteingTemp.MeetingPwd = roomPwdMD5;
                meteingTemp.RoomPwd = roomPwd;
                meteingTemp.VisitorMeetingPwd = visitorPwdMD5;
                meteingTemp.VisitorPwd = visitorPwd;
                meteingTemp.EveryOne = nonOpen;
                meteingTemp.Brief = attendeesCount;
                meteingTemp.MeetingType = meetingTypeFlag.ToString();
                dal.update(meteingTemp);
        }

        public void UpdateMeetingTime(int tempId, System.DateTime startTime,System.DateTime endTime)
        {
            Model.MeetingTemp meteingTemp = new MeetingTemp();
            // Same load-and-overwrite pattern as UpdateBasicInfo, but only the two times change.
            meteingTemp = GetById(tempId.ToString());
            meteingTemp.Tempid = tempId;
            meteingTemp.BeginTime = System.Convert.ToDateTime(startTime);
            meteingTemp.EndTime = System.Convert.ToDateTime(endTime);
            dal.update(meteingTemp);
        }

        public void UpdateMeetingParameters(int tempId, int netBand, int videoCount, int videoFlag, int scene)
        {
            Model.MeetingTemp meteingTemp = new MeetingTemp();
            // Same pattern again; only bandwidth, video settings and scene are replaced.
            meteingTemp = GetById(tempId.ToString());
            meteingTemp.Tempid = tempId;
            meteingTemp.Bandwidth = netBand;
            meteingTemp.VideoCount = videoCount;
            meteingTemp.Videocfg = videoFlag;
            meteingTemp.Scene = scene;
            dal.update(meteingTemp);
        }
	}
}
