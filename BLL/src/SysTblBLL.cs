/*
 * Stores one SysTbl row per meeting, with the meeting id kept in ID and a vote limit in Content.
 * GetLimitSetting reads that limit and falls back to a default when there is no row.
 * ExecuteSQLAddSetting inserts the row with raw SQL.
 */
using System.Collections.Generic;
using Model;
using DAL;

namespace BLL
{
	 public class SysTblBLL
	{
		private SysTblDAL dal;
		public SysTblBLL()
		{
			dal = new SysTblDAL();
		}
		public void add(SysTbl SysTbl)
		{
			dal.add(SysTbl);
		}
		public void update(SysTbl SysTbl)
		{
			dal.update(SysTbl);
		}
		public void delete(int Id)
		{
			dal.delete(Id);
		}
		public SysTbl GetById(string Id)
		{
			return dal.GetById(Id);
		}
		public System.Collections.IList GetAll(string where, string orderBy)
		{
			return dal.GetAll(where, orderBy);
		}
        public bool CheckSysTblByMeetingId(int meetingId)
        {
            // Returns true when no SysTbl row has this ID, and false when one does.
            if(dal.GetAll("ID = " + meetingId, null).Count == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public int GetLimitSetting(string meetingId)
        {
            int voteLimit;
            Model.SysTbl sysTbl = dal.GetById(meetingId);

            if (sysTbl != null)
            {
                voteLimit = sysTbl.Content;
            }
            else
            {
                // With no row, the limit defaults to 1.
                voteLimit = 1;
            }

            return voteLimit;
        }
        public void ExecuteSQLAddSetting(int meetingId, int content)
        { 
            // explain is backquoted as an identifier, and the label text in that column is fixed.
            dal.ExecuteSQL("insert into SysTbl (ID,content,`explain`) values (" + meetingId + ", " + content + ",'投票限制')");
        }
	}
}
