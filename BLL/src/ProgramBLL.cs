/*
 * Handles Program rows, each tied to a meeting by MeetingID, through ProgramDAL. It counts and
 * deletes them per meeting, lists them with an optional UserName filter, and edits a description.
 * GetProgramMeetingsList builds a SQL query over MeetingRoom that depends on user type and keeps
 * only meetings that have at least one Program row. It then copies the object arrays returned into
 * a DataSet named MeetingList with one table, Meetings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Model;
using DAL;

namespace BLL
{
	 public class ProgramBLL
	{
		private ProgramDAL dal;
		public ProgramBLL()
		{
			dal = new ProgramDAL();
		}
		private static string EscapeSql(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}
		public void add(Program Program)
		{
			dal.add(Program);
		}
		public void update(Program Program)
		{
			dal.update(Program);
		}
		public void delete(int programId)
		{
			dal.delete(programId);
		}
		public Program GetById(string programId)
		{
			return dal.GetById(programId);
		}
		public System.Collections.IList GetAll(string where, string orderBy)
		{
			return dal.GetAll(where, orderBy);
		}
        public int GetFileQuantity(int roomId)
        {
            // The count query returns a single scalar, which is the number of Program rows whose
            // MeetingID equals roomId.
            return dal.ExecuteAggregateFunction("select count(*) as fileQuantity from Program where MeetingID = "+roomId);
        }
        public void DeleteByMeetingId(int meetingId)
        {
            dal.ExecuteSQL("delete from Program where MeetingID = " + meetingId + "");
  
        }
        public System.Collections.IList GetProgramList(int roomId, string recorderName)
        {
            // A null or empty recorderName lists every row of the meeting. Otherwise UserName must
            // contain the text anywhere; for example 'an' matches 'Joan'.
            if (recorderName == "" || recorderName == null)
            {
                return dal.GetAll("MeetingID = " + roomId + "", "order by UserName,ID desc");
                
            }
            else
            {
                return dal.GetAll("MeetingID = " + roomId + " and UserName like '%"+ EscapeSql(recorderName) +"%'", "order by UserName,ID desc");
            }
        }

        public DataSet GetProgramMeetingsList(int userType, string userName, string meetingName)
        {
            string strSql = string.Empty;
            // userType 0 sees all such meetings. Type 1 sees meetings it is ContractUser of,
            // meetings with EveryOne = 0, and meetings where it is an attendee of type 1. Type 2
            // sees the latter two groups only. Every branch excludes ChangeFlag 12.
            if (userType == 0)
            {
                strSql = "select A.MeetingID,A.MeetingName,A.BeginTime,A.EndTime from MeetingRoom A where A.MeetingID in (select MeetingID from Program) and A.ChangeFlag <> 12";
            }
            else if (userType == 1)
            {
                strSql = "select A.MeetingID,A.MeetingName,A.BeginTime,A.EndTime from MeetingRoom A where A.MeetingID in (select MeetingID from Program) and ( A.ContractUser = '" + EscapeSql(userName) + "' or A.EveryOne = 0 or ( '" + EscapeSql(userName) + "' in (select Name from Attendees C where A.MeetingID = C.MeetingID and C.AttendeeType = 1))) and A.ChangeFlag <> 12";
            }
            else if (userType == 2)
            {
                strSql = "select A.MeetingID,A.MeetingName,A.BeginTime,A.EndTime from MeetingRoom A where A.MeetingID in (select MeetingID from Program) and ( A.EveryOne = 0 or ( '" + EscapeSql(userName) + "' in (select Name from Attendees C where A.MeetingID = C.MeetingID and C.AttendeeType = 1))) and A.ChangeFlag <> 12";
            }

            // A name filter is appended as a contains match, and in that case no ORDER BY is
            // added. Without a filter, rows come in descending MeetingID order.
            if (meetingName != string.Empty && meetingName != null)
            {
                strSql = strSql + " and A.MeetingName like '%" + EscapeSql(meetingName) + "%'";
            }
            else
            {
                strSql = strSql + " order by A.MeetingID desc";
            }

            // Each list item is an object array in select order (MeetingID, MeetingName,
            // BeginTime, EndTime), which the loop below maps to columns by position.
            System.Collections.IList list = dal.ExecuteSQLGetList(strSql);
            DataSet ds = new DataSet("MeetingList");
            DataTable dt = new DataTable("Meetings");
            DataColumn col;

            col = new DataColumn();
            col.DataType = System.Type.GetType("System.Int32");
            col.ColumnName = "MeetingID";
            dt.Columns.Add(col);

            col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "MeetingName";
            dt.Columns.Add(col);
            col.Dispose();

            // BeginTime and EndTime are declared as string columns rather than DateTime columns.
            col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "BeginTime";
            dt.Columns.Add(col);
            col.Dispose();

            col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "EndTime";
            dt.Columns.Add(col);
            col.Dispose();

            foreach (object[] obj in list)
            {
                DataRow row = dt.NewRow();
                row["MeetingID"] = obj[0];
                row["MeetingName"] = obj[1];
                row["BeginTime"] = obj[2];
                row["EndTime"] = obj[3];
                dt.Rows.Add(row);
            }
            ds.Tables.Add(dt);

            return ds;
        }

        public void UpdateProgramDescription(string descriptionTemp, int programId)
        {
            Model.Program program = new Model.Program();
            // The program must exist. Only Description changes on the loaded object before it is
            // written back.
            program = dal.GetById(programId.ToString());
            program.Description = descriptionTemp;
            dal.update(program);
        }
	}
}
