/*
 * Reads and writes meeting log rows through MeetinglogDAL, quoting caller strings with EscapeSql.
 * GetByMeetingId and GetAttendeeLog first ask MeetingRoomBLL whether the meeting is hosted on a
 * cluster server. If it is, they look up log rows under the id with JLROOM appended. The counting
 * and attendee-list methods use the id as given. Attendance figures count distinct Username values
 * among rows with Flag = 1.
 */
using System;
using System.Collections;

namespace BLL
{
    /// <summary>
    /// 从系统表中读取数据的类
    /// </summary>
    public class MeetinglogBLL
    {
        DAL.MeetinglogDAL dal;
        /// <summary>
        /// 构造函数
        /// </summary>
        public MeetinglogBLL()
        {
            dal = new DAL.MeetinglogDAL();
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Doubles single quotes so caller text stays inside one SQL literal; null passes
            // through and concatenates as empty text.
            return value == null ? null : value.Replace("'", "''");
        }

         /// <summary>
        /// 添加记录
        /// </summary>
        /// <param name="Meetinglog">实体类</param>
        public void add(Model.Meetinglog Meetinglog)
        {
            dal.add(Meetinglog);
        }

        /// <summary>
        /// 更新记录
        /// </summary>
        /// <param name="Meetinglog">实体类</param>
        public void update(Model.Meetinglog Meetinglog)
        {
            dal.update(Meetinglog);
        }

        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="meetinglogId">要删除的记录Id</param>
        public void delete(int meetinglogId)
        {
            dal.delete(meetinglogId);
        }

        /// <summary>
        /// 根据string查询一条记录
        /// </summary>
        /// <param name="meetinglogId">string</param>
        /// <returns>实体类</returns>
        public Model.Meetinglog GetById(string meetinglogId)
        {
            return dal.GetById(meetinglogId);
        }

        /// <summary>
        /// 按会议ID查询记录集
        /// </summary>
        /// <param name="meetingId">会议ID</param>
        /// <returns>记录集</returns>
        public IList GetByMeetingId(string meetingId)
        {
            //验证是否为集群服务器承载的会议
            MeetingRoomBLL mrm = new MeetingRoomBLL();
            // The cluster check runs on the plain id, before the suffix is added; a cluster-hosted
            // meeting 55 is then read as MeetingID 55JLROOM.
            bool isClusterServer = mrm.CheckIfClusterMeetingByMeetingId(meetingId);
 
            if (isClusterServer)
            {
                meetingId = meetingId + "JLROOM";
            }

            return dal.GetAll("MeetingID = '" + EscapeSql(meetingId) + "'", null);
        }

        /// <summary>
        /// 查询符合条件的记录集(查询某个人在某个会议的记录)
        /// </summary>
        /// <param name="meetingId">会议ID</param>
        /// <param name="userName">用户名</param>
        /// <returns>记录集</returns>
        public IList GetAttendeeLog(string meetingId, string userName)
        {
            //验证是否为集群服务器承载的会议
            MeetingRoomBLL mrm = new MeetingRoomBLL();
            bool isClusterServer = mrm.CheckIfClusterMeetingByMeetingId(meetingId);

            if (isClusterServer)
            {
                meetingId = meetingId + "JLROOM";
            }

            // Matches MeetingID and Username exactly, after the same cluster-suffix step as
            // GetByMeetingId.
            return dal.GetAll("MeetingID = '" + EscapeSql(meetingId) + "' and Username = '" + EscapeSql(userName) + "'", null);
        }

        /// <summary>
        /// 查询符合条件的记录集
        /// </summary>
        /// <param name="where">WHERE条件</param>
        /// <param name="orderBy">ORDER BY条件</param>
        /// <returns>记录集</returns>
        public IList GetAll(string where, string orderBy)
        {
            return dal.GetAll(where, orderBy);
        }

        /// <summary>
        /// 按会议ID查询本次会议的总参会人数
        /// </summary>
        /// <param name="meetingId"></param>
        /// <returns></returns>
        public int GetAttendeeCountByMeetingId(string meetingId)
        {
            // The inner query reduces the log to one row per distinct Username with Flag = 1, and
            // the outer count(*) counts those rows, so a user logged three times counts once.
            return dal.ExecuteAggregateFunction("select count(*) as Brief from (select distinct Username from meetinglog where MeetingID = '" + EscapeSql(meetingId) + "' and Flag = 1) A");
        }
        
               
        /// <summary>
        /// 按会议ID及会议时间取得参会人数
        /// </summary>
        /// <param name="meetingId">会议ID</param>
        /// <param name="dateFrom">起始时间</param>
        /// <param name="dateTo">截止时间</param>
        /// <returns></returns>
        public int GetAttendeeCountByMeetingIdWithDuration(string meetingId, string dateFrom, string dateTo)
        {
            // Both BeTime bounds are inclusive and are compared with the caller's strings as
            // supplied; otherwise the counting matches GetAttendeeCountByMeetingId.
            return dal.ExecuteAggregateFunction("select count(*) as Brief from (select distinct Username from meetinglog where MeetingID = '" + EscapeSql(meetingId) + "' and (BeTime >= '" + EscapeSql(dateFrom) + "' and BeTime <= '" + EscapeSql(dateTo) + "') and Flag = 1) A");
        }
                      

        /// <summary>
        /// 按会议ID取得详细的参会者列表
        /// </summary>
        /// <param name="meetingId">会议ID</param>
        /// <returns></returns>
        public IList GetAttendeeList(string meetingId)
        {
            // Returns the distinct user names themselves, using the same MeetingID and Flag = 1
            // filter as the count methods, via the DAL's ExecuteSQL.
            return dal.ExecuteSQL("select distinct Username from meetinglog where MeetingID = '" + EscapeSql(meetingId) + "' and Flag = 1");

        }
    }
}
