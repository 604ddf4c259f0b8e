/*
 * Keeps the links between a meeting room and the secondary servers chosen for it: each Congauth
 * row pairs a roomid with a nodename, while Congservers lists the servers that can be chosen.
 * Callers can check a name before changing a link, using CheckSecondaryServerForSelect before
 * AddSecondaryServerForMeetingroom and CheckSecondaryServerForCancel before
 * ExecuteSQLDeleteSecondaryServer. Every string placed in the SQL goes through Escape.
 */
using System;
using System.Collections;
using Model;
using DAL;

namespace BLL
{
	public class CongauthBLL
    {
		private CongauthDAL dal;
		
		public CongauthBLL()
		{
			this.dal = new CongauthDAL();
		}

        public void add(Congauth Congauth)
		{
			this.dal.add(Congauth);
		}
		
		public void update(Congauth Congauth)
		{
			this.dal.update(Congauth);
		}
		
		public void delete(int congauthId)
		{
			this.dal.delete(congauthId);
		}

        public Congauth GetById(string congauthId)
		{
			return this.dal.GetById(congauthId);
		}

        public IList GetAll(string where, string orderBy)
        {
            return this.dal.GetAll(where, orderBy);
        }

        public void AddSecondaryServerForMeetingroom(int roomId, string secondaryServerName)
        {
            Congauth congauth = new Congauth();
            // Roomid is stored as text, so the int id is converted here; the lookups below compare
            // it as a quoted string.
            congauth.Roomid = roomId.ToString();
            congauth.Nodename = secondaryServerName;
            dal.add(congauth);
        }

        /// <summary>
        /// 根据roomId获取已选择的辅助服务器列表
        /// </summary>
        public IList GetSecondaryServersListByRoomID(string roomId)
        {
            return this.dal.GetAll("roomid = '" + Escape(roomId) + "' ", null);
        }

        /// <summary>
        /// 增加辅助服务器，检查是否是已经增加了的辅助服务器
        /// </summary>
        public bool CheckSecondaryServerSelected(string meetingId, string secondaryServerName)
        {
            // Only the row count is used; any count above zero means this room and name pair is
            // already stored.
            int cnt = this.dal.GetAll("roomid = '" + Escape(meetingId) + "' and nodename = '" + Escape(secondaryServerName) + "'", null).Count;
            if (cnt == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 检查此SecondaryServerName是否存在且尚未被此会议房间选择
        /// </summary>
        public bool CheckSecondaryServerForSelect(string meetingId, string secondaryServerName)
        {
            // True only when the name exists in Congservers and is not yet linked to this room;
            // e.g. a name missing from Congservers yields zero rows and false, even though it is
            // unlinked.
            int cnt = this.dal.ExecuteSQL("select * from Congservers where nodename not in (select nodename from Congauth where roomid = '"
                + Escape(meetingId) + "') and nodename = '" + Escape(secondaryServerName) + "'").Count;
            if (cnt == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 检查此SecondaryServerName是否已被此会议房间选择
        /// </summary>
        public bool CheckSecondaryServerForCancel(string meetingId, string secondaryServerName)
        {
            // The inverse of the check above: true only when the name exists in Congservers and is
            // already linked to this room.
            int cnt = this.dal.ExecuteSQL("select * from Congservers where nodename in (select nodename from Congauth where roomid = '"
                + Escape(meetingId) + "') and nodename = '" + Escape(secondaryServerName) + "'").Count;
            if (cnt == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        public void ExecuteSQLDeleteSecondaryServer(string meetingId, string secondaryServerName)
        {
            // Uses ExecuteNonQuery, whereas the checks above call ExecuteSQL to count rows.
            this.dal.ExecuteNonQuery("delete from Congauth where roomid = '" + Escape(meetingId) + "' and nodename = '" + Escape(secondaryServerName) + "'");
        }

        private static string Escape(string value)
        {
            // Doubles single quotes for the quoted literals; null stays null and then concatenates
            // as an empty string.
            return value == null ? null : value.Replace("'", "''");
        }
	}
}
