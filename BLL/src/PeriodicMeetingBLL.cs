/*
 * Manages recurrence settings for meetings, where one meeting's MeetingID may have several
 * PeriodicMeeting rows, through PeriodicMeetingDAL. The check and listing methods treat rows whose
 * Type is 0 or 3, or whose Flag is 0, as not recurring. UpdatePeriodic moves a row's NextStartTime
 * ahead by whole weeks from the start of its week. Once that time passes StopTime it sets Type to
 * 0, which drops the row from those queries. DeleteHistoryPeriodicSettings separately purges Flag
 * 0 rows whose NextStartTime is more than a day old.
 */
using System;
using System.Collections;

namespace BLL
{
    /// <summary>
    /// 从系统表中读取数据的类
    /// </summary>
    public class PeriodicMeetingBLL
    {
        DAL.PeriodicMeetingDAL dal;
        /// <summary>
        /// 构造函数
        /// </summary>
        public PeriodicMeetingBLL()
        {
            dal = new DAL.PeriodicMeetingDAL();
        }

         /// <summary>
        /// 添加记录
        /// </summary>
        /// <param name="PeriodicMeeting">实体类</param>
        public void add(Model.PeriodicMeeting PeriodicMeeting)
        {
            dal.add(PeriodicMeeting);
        }

        /// <summary>
        /// 更新记录
        /// </summary>
        /// <param name="PeriodicMeeting">实体类</param>
        public void update(Model.PeriodicMeeting PeriodicMeeting)
        {
            dal.update(PeriodicMeeting);
        }

        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="PeriodicMeetingId">要删除的记录Id</param>
        public void delete(int PeriodicMeetingId)
        {
            dal.delete(PeriodicMeetingId);
        }

        /// <summary>
        /// 根据string查询一条记录
        /// </summary>
        /// <param name="PeriodicMeetingId">string</param>
        /// <returns>实体类</returns>
        public Model.PeriodicMeeting GetById(string PeriodicMeetingId)
        {
            return dal.GetById(PeriodicMeetingId);
        }

        /// <summary>
        /// 根据会议ID查询会议的周期条件
        /// </summary>
        /// <param name="meetingId">会议的唯一ID</param>
        /// <returns> 周期约会</returns>
        public Model.PeriodicMeeting GetByMeetingId(int meetingId)
        {
            // When several rows share the MeetingID, ordering by ID ascending returns the one with
            // the lowest ID.
            return dal.GetTop("MeetingID = " + meetingId, "order by ID asc");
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
        /// 按会议ID查询会议的周期条件
        /// </summary>
        /// <param name="meetingId"></param>
        /// <returns></returns>
        public IList GetAllByMeetingId(int meetingId)
        {
            return dal.GetAll("MeetingID = " + meetingId + " ", null);
        }

        /// <summary>
        /// 根据会议ID删除这次会议的周期条件
        /// </summary>
        /// <param name="meetingId">会议的唯一ID</param>
        public void DeleteByMeetingId(int meetingId)
        {
            // Removes every recurrence row of the meeting, not only the one GetByMeetingId would
            // return.
            dal.ExecuteSQL("delete from PeriodicMeeting where MeetingID = " + meetingId + " ");
        }

        /// <summary>
        /// 清空过时的周期会议的设置
        /// </summary>
        public void DeleteHistoryPeriodicSettings()
        {
            // The cutoff is exactly 24 hours before now, formatted yyyy-MM-dd HH:mm:ss, and only
            // rows with Flag = 0 are deleted.
            dal.ExecuteSQL("delete from PeriodicMeeting where NextStartTime < '" + System.DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd HH:mm:ss") + "' and Flag = 0");
        }
        /// <summary>
        /// 检查传入的会议id 是否为周期会议
        /// </summary>
        /// <param name="meetingId">会议id</param>
        /// <remarks> 如果为周期会议则返回true</remarks>
        /// <returns>ture|false</returns>
        public bool CheckIfPeriodicMeeting(int meetingId)
        {
            // True when at least one row for the meeting has a Type other than 0 and 3 and a
            // non-zero Flag.
            int count = dal.GetAll("MeetingID = " + meetingId + " and Type != 0 and Type != 3 and Flag != 0", null).Count;

            if (count == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 取得所有周期性会议
        /// </summary>
        /// <returns> 周期约会</returns>
        public IList GetPeriodicMeetings()
        {
            return dal.GetAll("Type != 0 and Type != 3 and Flag != 0", null);
        }

        /// <summary>
        /// 取得周期性会议列表(更新操作)
        /// </summary>
        /// <param name="meetingId">会议的唯一ID</param>
        /// <returns> 周期约会</returns>
        public IList GetPeriodicMeetingsForUpdate(int meetingId)
        {
            // Same filter as GetPeriodicMeetings, but it leaves out the meeting being updated.
            return dal.GetAll("Type != 0 and Type != 3 and Flag != 0 and MeetingID != " + meetingId + " ", null);
        }

        /// <summary>
        /// 更新下一日期，更新类型字段
        /// </summary>
        /// <param name="periodicId">周期会议记录表ID</param>
        public void UpdatePeriodic(int periodicId)
        {
            DateTime tomorrow;
            int day;

            Model.PeriodicMeeting periodicMeeting = new Model.PeriodicMeeting();
            // Replaces the empty instance created above. The id must exist, since a null result
            // makes the next line throw.
            periodicMeeting = dal.GetById(periodicId.ToString());

            // Round-trips NextStartTime through its default string form, which keeps the time of
            // day to the second.
            DateTime oldMettingTime = DateTime.Parse(periodicMeeting.NextStartTime.ToString());
            day = periodicMeeting.Value;
            int newType = periodicMeeting.Type;

            // Type values without a case below keep this default, so their next start becomes the
            // current time.
            tomorrow = System.DateTime.Now;
            switch (periodicMeeting.Type.ToString())
            {
                case "2":
                    // DayOfWeek counts Sunday as 0, so subtracting it steps back to the Sunday of
                    // the old meeting's week at the same time of day. Adding 7, 14, 21 or 28 moves
                    // one to four weeks ahead, and Value then adds the day offset. Example: a
                    // Wednesday meeting (3) with Type 2 and Value 1 gives -3 + 7 + 1 = +5 days,
                    // the following Monday.
                    tomorrow = oldMettingTime.AddDays(-System.Convert.ToInt32(oldMettingTime.DayOfWeek.ToString("d")) + 7).AddDays(day);
                    break;
                case "21":
                    tomorrow = oldMettingTime.AddDays(-System.Convert.ToInt32(oldMettingTime.DayOfWeek.ToString("d")) + 14).AddDays(day);
                    break;
                case "22":
                    tomorrow = oldMettingTime.AddDays(-System.Convert.ToInt32(oldMettingTime.DayOfWeek.ToString("d")) + 21).AddDays(day);
                    break;
                case "23":
                    tomorrow = oldMettingTime.AddDays(-System.Convert.ToInt32(oldMettingTime.DayOfWeek.ToString("d")) + 28).AddDays(day);
                    break;
            }

            // Once the next start falls after StopTime, Type becomes 0, which the recurrence
            // queries above exclude.
            if (tomorrow > periodicMeeting.StopTime)
            {
                newType = 0;
            }

            // Id is set explicitly before the write so the update targets periodicId.
            periodicMeeting.Id = periodicId;
            periodicMeeting.NextStartTime = tomorrow;
            periodicMeeting.Type = newType;
            dal.update(periodicMeeting);
        }
    }
}
