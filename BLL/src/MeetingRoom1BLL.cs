/*
 * Answers meeting-room questions by building SQL WHERE fragments or whole aggregate queries and
 * handing them to the MeetingRoom1DAL held in dal. Caller strings placed inside quoted SQL
 * literals go through EscapeSql first, while date bounds computed here from the clock are inserted
 * directly. Status checks load one row by id and test its Flag, FunctionList, MeetingType or
 * Members values. Most listing methods share one filter (Flag 0 or 1, ChangeFlag not 2,
 * MeetingType not '10') and order by BeginTime, newest first. Counts come back from
 * ExecuteAggregateFunction as a single int.
 */
using System;
using System.Collections;

namespace BLL
{
    /// <summary>
    /// 从系统表中读取数据的类
    /// </summary>
    public class MeetingRoom1BLL
    {
        /// <summary>
        /// Created once in the constructor, and every method of this instance goes through this
        /// same data-access object.
        /// </summary>
        DAL.MeetingRoom1DAL dal;
        /// <summary>
        /// 构造函数
        /// </summary>
        public MeetingRoom1BLL()
        {
            dal = new DAL.MeetingRoom1DAL();
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Doubles each single quote so the value stays inside one SQL string literal, e.g. a'b
            // becomes a''b; null stays null, and C# concatenation then inserts it as empty text,
            // giving ''.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 根据ID查询一条记录
        /// </summary>
        /// <param name="meetingId">ID</param>
        /// <returns>实体类</returns>
        public Model.MeetingRoom1 GetById(string meetingId)
        {
            return dal.GetById(meetingId);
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
        /// 判断一个预约会议是否正处于进行中
        /// </summary>
        /// <param name="meetingId"></param>
        /// <returns></returns>
        public bool CheckIfMeetingInProgress(string meetingId)
        {
            // A missing id yields null here, and the method then reports false.
            Model.MeetingRoom1 meetingSingle = dal.GetById(meetingId);

            if (meetingSingle != null)
            {
                // In progress means Flag is 1 and FunctionList is anything other than 1. Flag 1
                // with FunctionList 0 returns true, Flag 1 with FunctionList 1 returns false, and
                // any other Flag returns false. Both values are compared as their ToString text.
                if (meetingSingle.Flag.ToString() == "1")
                {
                    if (meetingSingle.FunctionList.ToString() == "1")
                    {
                        return false;
                    }
                    else
                    {
                        return true; ;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// 统计当前系统所有会议数
        /// </summary>
        /// <returns></returns>
        public int SumOnlineMeetingsCount()
        {
            // SumBrief and SumOnlineUsersCount use the same Flag = 1 filter, so all three figures
            // describe the same set of rows.
            return dal.ExecuteAggregateFunction("select count(*) as meetingTotal from MeetingRoom1 where Flag = 1");
        }

        /// <summary>
        /// 统计当前系统不限时范围的所有会议数
        /// </summary>
        /// <returns></returns>
        public int SumNoLimitOnlineMeetingsCount()
        {
            // A narrower count: Flag 1 rows whose MeetingType is the string '0' or '9' and whose
            // Brief is 0.
            return dal.ExecuteAggregateFunction("select count(*) as noLimitTotal from MeetingRoom1 where Flag = 1 and (MeetingType = '0' or MeetingType = '9') and Brief = 0");

        }


        /// <summary>
        /// 统计当前与会总人数
        /// </summary>
        /// <returns></returns>
        public int SumBrief()
        {
            // SUM over zero matching rows gives NULL in SQL, and COALESCE turns that into 0, so
            // the aggregate call receives a number even when no meeting has Flag 1.
            return dal.ExecuteAggregateFunction("select COALESCE(sum(Brief),0) as attendeeTotal from MeetingRoom1 where Flag = 1");
        }
        /// <summary>
        /// 统计当前在线用户总数
        /// </summary>
        /// <returns></returns>
        public int SumOnlineUsersCount()
        {
            // Uses the same COALESCE guard as SumBrief, summing OnlineCount instead.
            return dal.ExecuteAggregateFunction("select COALESCE(sum(OnlineCount),0) as onlineTotal from MeetingRoom1 where Flag = 1");
        }


        /// <summary>
        /// 取得时间段内会议总数
        /// </summary>
        /// <returns></returns>
        public int SumTotalMeetingsByTimeForAdmin(string dateFrom, string dateTo)
        {
            // Both BeginTime bounds are inclusive and are compared against the caller's strings as
            // supplied; in the SQL the dateTo bound comes first.
            return dal.ExecuteAggregateFunction("select count(*) as meetingTotal from MeetingRoom1 where (BeginTime <=  '" + EscapeSql(dateTo) + "' and BeginTime >= '" + EscapeSql(dateFrom) + "')");
        }

        /// <summary>
        /// 取得时间段内会议
        /// </summary>
        /// <returns></returns>
        public IList GetMeetingsListForAdminByTime(string dateFrom, string dateTo)
        {
            // Uses the same inclusive BeginTime window as SumTotalMeetingsByTimeForAdmin but
            // returns the rows. They are unordered and skip the Flag and ChangeFlag filters used
            // by the other lists.
            return dal.GetAll("(BeginTime <=  '" + EscapeSql(dateTo) + "' and BeginTime >= '" + EscapeSql(dateFrom) + "')", null);
        }

        /// <summary>
        /// 判断会议室是否存在
        /// </summary>
        /// <param name="meetingId">会议号</param>
        /// <returns>true|false</returns>
        public bool GetIfMeetingRoomExist(string meetingId)
        {
            // A meeting counts as existing only with Flag 0 or 1 and ChangeFlag other than 2; a
            // matching MeetingID with other flags gives false.
            int count = dal.GetAll("(Flag = 0 or Flag = 1) and ChangeFlag <> 2 and MeetingID= '" + EscapeSql(meetingId) + "' ", null).Count;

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
        /// 会议查询
        /// </summary>
        /// <param name="meetingTime">查询日期(格式为yyyy/MM/dd)</param>
        public IList GetMeetingsList(string meetingTime)
        {
            // Selects meetings running at meetingTime (begin at or before it, end at or after it)
            // or beginning within the following 24 hours. DateTime.Parse runs before the query and
            // throws FormatException on text it cannot read. The upper bound is reformatted as
            // yyyy-MM-dd HH:mm:ss, while the other three comparisons use meetingTime exactly as
            // supplied.
            return dal.GetAll("(Flag = 0 or Flag = 1) and ChangeFlag <> 2 and MeetingType <> '10' and ((BeginTime <=  '" + EscapeSql(meetingTime) + "' and EndTime >= '"
                                   + EscapeSql(meetingTime) + "') or (BeginTime >=  '" + EscapeSql(meetingTime) + "' and BeginTime <= '"
                                   + DateTime.Parse(meetingTime).AddDays(1).ToString("yyyy-MM-dd HH:mm:ss") + "')) ", "order by BeginTime desc");
        }

        /// <summary>
        /// 模糊查询会议
        /// </summary>
        /// <param name="meetingName">会议名称</param>
        public IList GetQueryResult(string meetingName)
        {
            // Substring match on MeetingName; an empty meetingName produces like '%%', which
            // matches every row passing the flag filters.
            return dal.GetAll("(Flag = 0 or Flag = 1) and ChangeFlag <> 2 and MeetingType <> '10' and MeetingName like '%" + EscapeSql(meetingName) + "%'", "order by BeginTime desc");
        }

        /// <summary>
        /// 查询三天内会议
        /// </summary>
        public IList GetThreeDaysMeetingsList()
        {
            string beginTime;
            string endTime;

            // The window runs from midnight today to midnight three days later, both inclusive,
            // e.g. from day D 00:00:00 to day D+3 00:00:00.
            beginTime = DateTime.Today.ToString("yyyy-MM-dd HH:mm:ss");
            endTime = DateTime.Today.AddDays(3).ToString("yyyy-MM-dd HH:mm:ss");


            return dal.GetAll("(Flag = 0 or Flag = 1) and ChangeFlag <> 2 and MeetingType <> '10' and (BeginTime <=  '" + endTime + "' and BeginTime >= '"
                                    + beginTime + "') ", "order by BeginTime desc");
        }


        /// <summary>
        /// 查询本周会议
        /// </summary>
        public IList GetThisWeekMeetingsList()
        {
            string beginTime;
            string endTime;

            beginTime = DateTime.Today.ToString("yyyy-MM-dd HH:mm:ss");
            // The start is midnight today but the end uses DateTime.Now, so the window closes
            // seven days ahead at the current time of day rather than at midnight.
            endTime = DateTime.Now.AddDays(7).ToString("yyyy-MM-dd HH:mm:ss");



            return dal.GetAll("(Flag = 0 or Flag = 1) and ChangeFlag <> 2 and MeetingType <> '10' and (BeginTime <=  '" + endTime + "' and BeginTime >= '"
                                    + beginTime + "') ", "order by BeginTime desc");
        }


        /// <summary>
        /// 查询本月会议
        /// </summary>
        public IList GetThisMonthMeetingsList()
        {
            string beginTime;
            string endTime;

            beginTime = DateTime.Today.ToString("yyyy-MM-dd HH:mm:ss");
            // AddMonths keeps the day number where it can and clamps to the month's last day, so a
            // run on the 31st ends on the 30th of a 30-day month.
            endTime = DateTime.Today.AddMonths(1).ToString("yyyy-MM-dd HH:mm:ss");


            return dal.GetAll("(Flag = 0 or Flag = 1) and ChangeFlag <> 2 and MeetingType <> '10' and (BeginTime <=  '" + endTime + "' and BeginTime >= '"
                                    + beginTime + "') ", "order by BeginTime desc");
        }

        /// <summary>
        /// 判断会议是否需要密码
        /// </summary>
        /// <param name="meetingId">会议Id</param>
        /// <returns>true|false</returns>
        public bool NeedPassword(string meetingId)
        {
            // Assumes the meeting exists: if GetById returns null, reading MeetingType throws
            // NullReferenceException. Only the string types '9' and '10' require a password.
            Model.MeetingRoom1 mr = dal.GetById(meetingId.ToString());

            if (mr.MeetingType == "9" || mr.MeetingType == "10")
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// 判断会议是否是仅注册用户
        /// </summary>
        /// <param name="meetingId">会议Id</param>
        /// <returns>true|false</returns>
        public bool RegisteredOnly(string meetingId)
        {
            Model.MeetingRoom1 mr = dal.GetById(meetingId.ToString());

            // Any Members value other than the exact string noreg, including null, counts as
            // registered-only.
            if (mr.Members != "noreg")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 取得在线会议中在线与会者数量
        /// </summary>
        /// <param name="meetingId">会议Id</param>
        /// <returns>在线与会者数量</returns>
        public int GetMeetingRoomOnlineCount(int meetingId)
        {
            int onlineCount;

            // Looks up the room by the numeric id with JLROOM appended, e.g. 1234 becomes
            // 1234JLROOM; a missing row gives 0 instead of an error.
            Model.MeetingRoom1 mr = dal.GetById(meetingId.ToString()+"JLROOM");

            if (mr != null)
            {
                onlineCount = mr.OnlineCount;
            }
            else
            {
                onlineCount = 0;
            }

            return onlineCount;
        }

        /// <summary>
        /// 查询历史会议
        /// </summary>
        public IList GetHistoryMeetings()
        {

            // SQL AND binds tighter than OR, so this selects every row with Flag = 2 whatever its
            // type, plus rows with ChangeFlag = 12 whose MeetingType is not '10'.
            return dal.GetAll("Flag = 2 or ChangeFlag = 12 and MeetingType <> '10'",null);
        }


    }
}
