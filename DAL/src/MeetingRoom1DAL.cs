/*
 * Read-only access to Model.MeetingRoom1: a lookup by Meetingid and filtered lists through
 * EntityControl, plus raw SQL through ExecuteSQLAndProc. No add, update or delete is offered here.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace DAL
{
    public class MeetingRoom1DAL
    {
        private EntityControl control;
        private ExecuteSQLAndProc execute = new ExecuteSQLAndProc();
        public MeetingRoom1DAL()
        {
            control = EntityControl.CreateEntityControl("Model");
        }

        #region ExecuteAggregateFunction 检查Ip是否在会议室列表中选中的函数
        /// <summary>
        /// 检查Ip是否在会议室列表中选中的函数
        /// 返回0表示没选中 返回大于0表示选中
        /// </summary>
        /// <param name="strSql">Sql语句</param>
        public int ExecuteAggregateFunction(string strSql)
        {
            // A query with no rows yields "0", which parses to 0. A NULL cell yields an empty
            // string and any non-integer text, such as a decimal, also throws FormatException.
            return Int32.Parse(execute.ExecuteAggregateSQL(strSql));
        }

        #endregion
        /// <summary>
        /// Matches on "Meetingid", with the id passed as a string.
        /// </summary>
        public Model.MeetingRoom1 GetById(string meetingId)
        {
            Model.MeetingRoom1 MeetingRoom = (Model.MeetingRoom1)control.GetEntity("Model.MeetingRoom1", "Meetingid", meetingId);
            return MeetingRoom;
        }

        public IList GetAll(string where, string orderBy)
        {
            IList list = control.GetEntities("Model.MeetingRoom1", where, orderBy);
            return list;
        }
        public IList ExecuteSQLGetList(string sql)
        {
            return execute.ExecuteSQL(sql);
        }
    }
}
