/*
 * Wraps MeetingRoomDAL with the meeting-room rules: duplicate-name checks, status and ownership
 * tests, capacity sums for booking, list queries for the home, user and admin pages, and create,
 * update and delete operations. Most methods build a SQL WHERE fragment by string concatenation
 * and pass it with an optional "order by" clause to dal.GetAll, dal.GetTop or
 * dal.ExecuteAggregateFunction. Text parameters go through EscapeSql before they are embedded. Row
 * status comes from Flag (0 and 1 are live, 2 is ended) and ChangeFlag (2 and 12 hide a room from
 * most lists), and MeetingType '9' and '10' mark the default and test rooms. Deleting a room and
 * summing booked capacity also call into other BLL classes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DAL;
using Model;
using System.Collections;

namespace BLL
{
    public class MeetingRoomBLL
    {
        /// <summary>
        /// Single data-access object created in the constructor and shared by every method; all
        /// reads and writes on the MeetingRoom table here go through it.
        /// </summary>
        private MeetingRoomDAL dal;

        public MeetingRoomBLL()
        {
            dal = new MeetingRoomDAL();
        }

        /// <summary>
        /// Doubles every single quote so the value can be placed between single quotes in the
        /// concatenated SQL without ending the literal early. For example, O'Neil becomes O''Neil.
        /// Null is returned unchanged, and C# string concatenation then inserts it as empty text,
        /// so a null name compares against ''.
        /// </summary>
        private static string EscapeSql(string value)
        {
            if (value == null)
            {
                return null;
            }
            return value.Replace("'", "''");
        }

        public void add(MeetingRoom meetingRoom)
        {
            dal.add(meetingRoom);
        }

        public void update(MeetingRoom meetingRoom)
        {
            dal.update(meetingRoom);
        }

        public MeetingRoom GetById(string meetingId)
        {
            return dal.GetById(meetingId);
        }

        public void delete(int meetingId)
        {
            dal.delete(meetingId);
        }

        public IList GetAll(string where, string orderBy)
        {
            return dal.GetAll(where, orderBy);
        }

        public MeetingRoom GetTop(string where, string orderBy)
        {
            return dal.GetTop(where, orderBy);
        }
        #region //添加，编辑        --------------------
        /// <summary>
        /// Returns true when no live room (Flag 0 or 1, ChangeFlag not 2) already has exactly this
        /// name, so a new room may take it. Rows are fetched and counted in memory through
        /// GetAll(...).Count.
        /// </summary>
        public bool CheckMeetingNameForAdd(string meetingName)
        {
            // Example: the name Weekly is held by one room with Flag 1 and ChangeFlag 0. The count
            // is 1, so the method returns false. If that room had ChangeFlag 2, the count would be
            // 0 and the name would be free.
            int count = dal.GetAll("(Flag = 0 or Flag = 1) and ChangeFlag <> 2 and MeetingName = '" + EscapeSql(meetingName) + "'", null).Count;
            if (count == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool CheckMeetingNameForUpdate(string meetingName, int roomId)
        {
            // Same test as CheckMeetingNameForAdd, but the room being edited (MeetingID = roomId)
            // is excluded. Keeping its own unchanged name therefore does not count as a clash.
            int count = dal.GetAll("(Flag = 0 or Flag = 1) and ChangeFlag <> 2 and MeetingName = '" + EscapeSql(meetingName) + "' and MeetingID <> " + roomId, null).Count;
            if (count == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion

        public bool CheckDefaultMeeting()
        {
            // True when at least one live default room (MeetingType '9', Flag 0 or 1, ChangeFlag
            // not 2) exists. ExecuteSQLUpdateDefaultMeeting writes to rows matching this same
            // filter plus the name Default.
            int count = dal.GetAll("MeetingType = '9' and (Flag=0 or Flag=1) and ChangeFlag <> 2", null).Count;
            if (count == 0)
            {
                return false;
            }
            else {

                return true;
            }
        }

        public bool CheckTestMeeting()
        {
            // True when at least one live test room (MeetingType '10') exists. GetTestRoomID and
            // the test-room updaters read the row this filter finds.
            int count = dal.GetAll("MeetingType = '10' and (Flag=0 or Flag=1) and ChangeFlag <> 2", null).Count;
            if (count == 0)
            {
                return false;
            }
            else
            {

                return true;
            }
        }

        public bool CheckClusterMeeting()
        {
            // True when any room with the fixed ChairMan marker value has Flag 0 or 1. Unlike the
            // other status checks, ChangeFlag is not tested here.
            int count = dal.GetAll("ChairMan = 'JLROOM' and (Flag = 1 or Flag = 0)", null).Count;
            if (count == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        #region //判断是否上下级会议，决定是否显示子会议列表  -------------
        public bool CheckIfClusterMeetingByMeetingId(string meetingId)
        {
            // The room counts as a cluster meeting only when its ChairMan equals the same marker
            // string used in CheckClusterMeeting. AddMeetingRoom and UpdateMeetingRoom store the
            // cascadeFlag argument in ChairMan.
            string chairMan = dal.GetById(meetingId).ChairMan.ToString();
            if (chairMan == "JLROOM")
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region //判断该会议是否已经结束，不允许任何操作--------------
        public bool CheckIfMeetingInProgress(string meetingId) {
            // Returns true only when the room exists, its Flag is 1 and its FunctionList is not
            // "1". A missing room, a Flag of 0 or 2, or FunctionList "1" all give false. Both
            // fields are compared through ToString, so the check works on their text form.
            MeetingRoom meetingRoom = dal.GetById(meetingId);
            if (meetingRoom != null)
            {
                if (meetingRoom.Flag.ToString() == "1")
                {
                    if (meetingRoom.FunctionList.ToString() == "1")
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    return false;
                }
            }
            else {
                return false;
            }
            
        
        }
        #endregion

        #region //管理员在删除用户时判断是否可以删除该用户  ------------
        public bool CheckMeetingContractUserIfCanDelete(string userName) {

            // The user may be removed only if they are ContractUser of no room except those with
            // ChangeFlag 12 or 2. Ended rooms (Flag 2) that are not flagged this way still block
            // the deletion, because Flag is not filtered.
            int count = dal.GetAll("(ChangeFlag <> 12 and ChangeFlag <> 2) and ContractUser = '" + EscapeSql(userName) + "'", null).Count;
            if (count == 0)
            {
                return true;

            }
            else {
                return false;
            }
        }

        public bool CheckMeetingContractUser(string userName,int meetingId) {

            // True only when the room exists and its ContractUser equals userName. C# string == is
            // an ordinal, case-sensitive comparison, so the names must match exactly.
            MeetingRoom meeting = dal.GetById(meetingId.ToString());
            if (meeting != null)
            {
                if (meeting.ContractUser == userName)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else {
                return false;
            }
        }
        #endregion



        #region //关于测试会议的方法 -------------------

        /// <summary>
        /// 获取测试会议，如果有多个，就返回roomId 最小的那一个
        /// </summary>
        /// <returns></returns>
        public MeetingRoom GetTestRoom()
        {
            // Picks the live test room with the smallest MeetingID. The whole "order by MeetingID
            // asc" clause is passed as text for the DAL to append, and GetTop takes the first row
            // of that order.
            return dal.GetTop("MeetingType = '10' and (Flag = 0 or Flag = 1) and ChangeFlag <> 2", "order by MeetingID asc");
        }

        /// <summary>
        /// 获得测试会议Id
        /// </summary>
        /// <returns></returns>
        public int GetTestRoomID()
        {
            // Uses the same filter and order as GetTestRoom. If GetTop yields null, reading
            // Meetingid throws NullReferenceException, so this method and every caller of it
            // (GetTestRoomOnlineCount, UpdateTestMeeting, UpdateAttendeeCountForTestMeeting) rely
            // on a test room being present.
            MeetingRoom room = dal.GetTop("MeetingType = '10' and (Flag = 0 or Flag = 1) and ChangeFlag <> 2", "order by MeetingID asc");
            int roomId = room.Meetingid;
            return roomId;
        }
        /// <summary>
        /// 获取测试会议室的在线人数
        /// </summary>
        /// <returns></returns>
        public int GetTestRoomOnlineCount()
        {
            // Resolves the test room through GetTestRoomID, then reads its stored OnlineCount
            // through GetMeetingRoomOnlineCount.
            int roomId = GetTestRoomID();
            return GetMeetingRoomOnlineCount(roomId);
        }

        #endregion


        #region //资源管理方法，统计当前时间内已经分配的会场容量-  -------------
        public int GetMeetingRoomOnlineCount(int meetingId)
        {
            int attendeeCount;
            // Reads OnlineCount from the stored row and falls back to 0 when GetById finds no
            // room.
            MeetingRoom meetingRoom = dal.GetById(meetingId.ToString());
            if (meetingRoom != null)
            {
                attendeeCount = meetingRoom.OnlineCount;
            }
            else
            {
                attendeeCount = 0;
            }

            return attendeeCount;
        }
        public int SumBriefForResourceManage(string startTime, string endTime)
        {
            // Sums Brief (the room's client capacity) over non-periodic rows whose time span
            // overlaps startTime to endTime. The four OR clauses cover a row that spans startTime,
            // a row that starts inside the window and ends after endTime, a row that covers the
            // whole window, and a row lying wholly inside it. COALESCE turns an empty match into
            // 0. Rows with Flag 2 or ChangeFlag 2, 4, 12 or 14 are skipped. MeetingType is not
            // filtered, so the test room's placeholder times and Brief count here too.
            int sum = dal.ExecuteAggregateFunction("select COALESCE(sum(Brief),0) as SumClient from MeetingRoom where ((BeginTime <= '"
                + EscapeSql(startTime) + "' and EndTime >= '" + EscapeSql(startTime) + "') or ( BeginTime >= '" + EscapeSql(startTime) + "' and EndTime >= '" 
                + EscapeSql(endTime) + "' and BeginTime <= '" + EscapeSql(endTime) + "') or ( BeginTime <= '" + EscapeSql(startTime) + "' and EndTime >= '" 
                + EscapeSql(endTime) + "') or (BeginTime >= '" + EscapeSql(startTime) + "' and EndTime <= '" + EscapeSql(endTime) + "')) and (Flag <> 2 and ChangeFlag <> 12 and ChangeFlag <> 14 and ChangeFlag <> 2 and ChangeFlag <> 4)");
           
            // Adds the capacity of periodic meetings whose next occurrence overlaps the window.
            // The string bounds are parsed with DateTime.Parse, so an unreadable time throws
            // FormatException after the SQL sum has already run. Example: if the SQL sum is 20 and
            // the periodic sum is 5, the method returns 25.
            int SumBriefPeriodicSum = GetPeriodicSumBriefForResourceManage(DateTime.Parse(startTime), DateTime.Parse(endTime));

            return sum + SumBriefPeriodicSum;
        }
        #endregion

        #region //资源管理方法，统计更新时排除本身meetingId后当前时间内已经分配的会场客户量  -------------
        public int SumBriefForResourceManageUpdate(string startTime, string endTime, int meetingId)
        {
            // Same overlap and status filter as SumBriefForResourceManage, with MeetingID <>
            // meetingId added. The room being edited therefore does not count its own old capacity
            // against the new booking.
            int sum = dal.ExecuteAggregateFunction("select COALESCE(sum(Brief),0) as SumClient from MeetingRoom where ((BeginTime <= '"
                + EscapeSql(startTime) + "' and EndTime >= '" + EscapeSql(startTime) + "') or ( BeginTime >= '" + EscapeSql(startTime) + "' and EndTime >= '"
                + EscapeSql(endTime) + "' and BeginTime <= '" + EscapeSql(endTime) + "') or ( BeginTime <= '" + EscapeSql(startTime) + "' and EndTime >= '"
                + EscapeSql(endTime) + "') or (BeginTime >= '" + EscapeSql(startTime) + "' and EndTime <= '" + EscapeSql(endTime) + "')) and (Flag <> 2 and ChangeFlag <> 12 and ChangeFlag <> 14 and ChangeFlag <> 2 and ChangeFlag <> 4) and MeetingID <> " + meetingId + " ");
           
            // Periodic part of the update check: it uses
            // GetPeriodicSumBriefForResourceManageUpdate with the same meetingId, and the two sums
            // are added as in the add case.
            int SumBriefPeriodicSum = GetPeriodicSumBriefForResourceManageUpdate(DateTime.Parse(startTime), DateTime.Parse(endTime), meetingId);

            return sum + SumBriefPeriodicSum;
        }
        #endregion



        #region //在用户主页上获取参会统计信息  --------------
        /// <summary>
        /// 获得当前正在进行的会议数量
        /// </summary>
        /// <returns></returns>
        public int SumOnlineMeetingsCount()
        {
            // Counts rooms that are running now (Flag 1) among the ordinary and default types '0'
            // and '9'. Test rooms and any other types are left out.
            int onlineMeetingsCount = dal.ExecuteAggregateFunction("select count(*) as meetingTotal from MeetingRoom where Flag = 1 and (MeetingType = '0' or MeetingType = '9')");
            return onlineMeetingsCount;
        }
        /// <summary>
        /// 获得当前正在进行的，不限客户端数量的会议数量
        /// </summary>
        /// <returns></returns>
        public int SumNoLimitOnlineMeetingsCount()
        {
            // Same scope as SumOnlineMeetingsCount, but only rooms whose Brief is 0 are counted.
            int noLimitMeetingsCount = dal.ExecuteAggregateFunction("select count(*) as noLimitTotal from MeetingRoom where Flag = 1 and (MeetingType = '0' or MeetingType = '9') and Brief = 0");
            return noLimitMeetingsCount;
        }
        /// <summary>
        /// 获得当前在线用户总数
        /// </summary>
        /// <returns></returns>
        public int SumOnlineUsersCount()
        {
            // Adds OnlineCount over running rooms of type '0' or '9'. COALESCE returns 0 when
            // nothing is running instead of a NULL sum.
            int onlineTotal = dal.ExecuteAggregateFunction("select COALESCE(sum(OnlineCount),0) as onlineTotal from MeetingRoom where Flag = 1 and (MeetingType = '0' or MeetingType = '9')");
            return onlineTotal;
        }
        /// <summary>
        /// 获得参会客户端数量
        /// </summary>
        /// <returns></returns>
        public int SumBrief()
        {
            // Adds the configured capacity (Brief) of running rooms of type '0' or '9'. Rooms with
            // Brief 0 add nothing to this total.
            int attendeeTotal = dal.ExecuteAggregateFunction("select COALESCE(sum(Brief),0) as attendeeTotal from MeetingRoom where Flag = 1 and (MeetingType = '0' or MeetingType = '9')");
            return attendeeTotal;
        }

        #endregion


        #region //在管理员统计信息页面获取当前选择时段的参会统计信息  ---------------
        /// <summary>
        /// 统计管理员页面所选定的时间段内所有会议总数
        /// </summary>
        /// <param name="dateFrom"></param>
        /// <param name="dateTo"></param>
        /// <returns></returns>
        public int SumTotalMeetingsByTimeForAdmin(string dateFrom,string dateTo)
        {
            // Counts rooms whose span touches dateFrom to dateTo, using three overlap clauses:
            // spans dateFrom, lies inside the range, or starts inside and ends after dateTo. No
            // status or type filter applies, so ended, deleted and test rows are all counted.
            int sum = dal.ExecuteAggregateFunction("select count(*) as meetingTotal from MeetingRoom where (BeginTime <= '" + EscapeSql(dateFrom) + "' and EndTime >= '" + EscapeSql(dateFrom) + "') or (BeginTime >=  '" + EscapeSql(dateFrom) + "' and EndTime <= '" + EscapeSql(dateTo) + "') or ( BeginTime >= '" + EscapeSql(dateFrom) + "' and EndTime >= '" + EscapeSql(dateTo) + "' and BeginTime <= '" + EscapeSql(dateTo) + "')");
            return sum;
        }
        /// <summary>
        /// 统计管理员页面所选定的时间段内某个用户所发起的会议总数
        /// </summary>
        /// <param name="dateFrom"></param>
        /// <param name="dateTo"></param>
        /// <param name="userName"></param>
        /// <returns></returns>
        public int SumTotalMeetingsByTimeForUser(string dateFrom, string dateTo, string userName)
        {
            // Same three overlap clauses as SumTotalMeetingsByTimeForAdmin, wrapped in parentheses
            // so that the ContractUser condition applies to all of them rather than only to the
            // last OR branch.
            int sum = dal.ExecuteAggregateFunction("select count(*) as meetingTotal from MeetingRoom where ((BeginTime <= '" + EscapeSql(dateFrom) + "' and EndTime >= '" + EscapeSql(dateFrom) + "') or (BeginTime >=  '" + EscapeSql(dateFrom) + "' and EndTime <= '" + EscapeSql(dateTo) + "') or ( BeginTime >= '" + EscapeSql(dateFrom) + "' and EndTime >= '" + EscapeSql(dateTo) + "' and BeginTime <= '" + EscapeSql(dateTo) + "')) and ContractUser = '" + EscapeSql(userName) + "'");
            return sum;

        }
        #endregion


        #region //更新默认会议室的起止时间，帮助预约会议时做会议室设定  -------------------
        /// <summary>
        /// 更新默认会议室的起止时间，这个会议室用来帮助用户来预约会议的时间段
        /// </summary>
        /// <param name="startTimeTemp"></param>
        /// <param name="endTimeTemp"></param>
        public void ExecuteSQLUpdateDefaultMeeting(DateTime startTimeTemp, DateTime endTimeTemp)
        {
            // Moves every live default room named Default to the given span and sets it to Flag 0
            // and ChangeFlag 1. Times are written as "yyyy-MM-dd HH:mm:ss" text, the same format
            // the other queries here compare against.
            dal.ExecuteSQL("update MeetingRoom set BeginTime = '" + startTimeTemp.ToString("yyyy-MM-dd HH:mm:ss") + "',EndTime = '" + endTimeTemp.ToString("yyyy-MM-dd HH:mm:ss") + "', Flag = 0,ChangeFlag = 1 where MeetingName = 'Default' and MeetingType = '9' and (Flag=0 or Flag=1) and ChangeFlag <> 2");
        }
        #endregion

        #region //测试会议的方法------------------------
        /// <summary>
        /// 在会议室做预约的时候更新测试会议室的起止时间，用做占位，防止预约冲突
        /// </summary>
        /// <param name="startTimeTemp"></param>
        /// <param name="endTimeTemp"></param>
        public void UpdateTestMeeting(DateTime startTimeTemp, DateTime endTimeTemp)
        {
            // Loads the current test room, gives it the new span and resets it to Flag 0 and
            // ChangeFlag 1. Because the resource sums do not filter by MeetingType, this span then
            // counts toward them.
            int roomId = GetTestRoomID();
            MeetingRoom meetingRoom = new MeetingRoom();
            meetingRoom = dal.GetById(roomId.ToString());
            meetingRoom.Meetingid = roomId;
            meetingRoom.BeginTime = Convert.ToDateTime(startTimeTemp);
            meetingRoom.EndTime = Convert.ToDateTime(endTimeTemp);
            meetingRoom.ChangeFlag = 1;
            meetingRoom.Flag = 0;
            // Saves the whole loaded object, so every field not assigned above keeps its stored
            // value.
            dal.update(meetingRoom);
        }

        /// <summary>
        /// 在预约会议时改变测试会议室的客户端数量供预约会议时冲突判断用
        /// </summary>
        /// <param name="attendeeCount"></param>
        public void UpdateAttendeeCountForTestMeeting( int attendeeCount) {
            // Same load, modify and save pattern as UpdateTestMeeting, but only Brief changes.
            // Calling both methods moves the test room's time window and capacity together, and
            // the resource sums then see both.
            int roomId = GetTestRoomID();
            MeetingRoom meetingRoom = new MeetingRoom();
            meetingRoom = dal.GetById(roomId.ToString());
            meetingRoom.Meetingid = roomId;
            meetingRoom.Brief = attendeeCount;
            
            meetingRoom.ChangeFlag = 1;
            meetingRoom.Flag = 0;
            dal.update(meetingRoom);
        
        }
        #endregion

        #region ////统计管理器页面getQueryResults for Admin根据页面查询条件从数据库检索会议列表-----19/08/2008
        /// <summary>
        /// 统计管理器页面getQueryResults for Admin
        /// </summary>
        /// <param name="meetingName"></param>
        /// <param name="orderMan"></param>
        /// <param name="date"></param>
        /// <param name="dateFrom"></param>
        /// <param name="dateTo"></param>
        /// <returns></returns>
        public IList GetQueryResultsForAdmin(string meetingName, string orderMan, string date, string dateFrom, string dateTo)
        {
            // The base filter hides ChangeFlag 12 and 2 and keeps only types '0' and '9'. Each
            // optional criterion below adds an " and ..." clause to it.
            string where = "(ChangeFlag <> 12 and ChangeFlag <> 2) and (MeetingType = '0' or MeetingType = '9')";
            #region // 根据主持人、会议名称、开始时间、结束时间拼接查询条件
            // An empty meetingName adds nothing. Otherwise the name is matched as a substring with
            // LIKE '%...%'.
            if (meetingName == "")
            {
                where += "";
            }
            else
            {
                where += " and MeetingName like '%" + EscapeSql(meetingName) + "%'";
            }
            // "0" means any organiser. Any other value is compared with LIKE without wildcards, so
            // it acts as an exact match unless the value itself contains % or _.
            if (orderMan == "0")
            {
                where += "";
            }
            else
            {
                where += " and ContractUser like '" + EscapeSql(orderMan) + "'";
            }
            // A single date keeps rooms that begin from that moment up to 24 hours later. Example:
            // with date at midnight, the upper bound is the next midnight, produced by
            // DateTime.Parse(date).AddDays(1).
            if (date == "")
            {
                where += "";
            }
            else
            {
                where += " and (BeginTime >= '" + EscapeSql(date) + "' and BeginTime <= '" + DateTime.Parse(date).AddDays(1).ToString("yyyy-MM-dd HH:mm:ss") + "') ";
            }

            // Chooses a range clause based on which bounds were given: only dateFrom gives
            // BeginTime >= dateFrom, only dateTo gives BeginTime <= dateTo, and both give an
            // inclusive range. The non-short-circuit & still evaluates each comparison, and a null
            // bound matches none of the branches, so no range clause is added.
            if (dateFrom != "" & dateTo == "" & dateFrom != null & dateTo != null)
            {
                where += " and BeginTime >= '" + EscapeSql(dateFrom) + "'";
            }
            else if (dateFrom == "" & dateTo != "" & dateFrom != null & dateTo != null)
            {
                where += " and BeginTime <= '" + EscapeSql(dateTo) + "'";
            }
            else if (dateFrom != "" & dateTo != "" & dateFrom != null & dateTo != null)
            {
                where += " and (BeginTime <=  '" + EscapeSql(dateTo) + "' and BeginTime >= '" + EscapeSql(dateFrom) + "')";
            }
            #endregion
            // Newest rooms first, by descending MeetingID.
            IList meetings = dal.GetAll(where, "order by MeetingID desc");
            return meetings;
            

        }
        #endregion




        #region    // 管理员获取管理页面的会议室列表 ---------
        /// <summary>
        /// 管理员获取管理页面的会议室列表
        /// </summary>
        /// <param name="meetingName"></param>
        /// <returns></returns>
        public IList GetSataMeetingsListForAdmin(string meetingName)
        {
            // Rooms of type '0' or '9' of any status, newest MeetingID first. A null or empty name
            // drops the LIKE filter and returns them all.
            if (meetingName != "" && meetingName != null)
            {
                IList meetings = dal.GetAll("(MeetingType = '0' or MeetingType = '9') and MeetingName like '%" + EscapeSql(meetingName) + "%'", "order by MeetingID desc");
                return meetings;
            }
            else
            {
                IList meetings = dal.GetAll("(MeetingType = '0' or MeetingType = '9')", "order by MeetingID desc");
                return meetings;
            }
        }
        #endregion



        #region //管理员在会议统计页面显示具体某个人的统计信息 --------------
        /// <summary>
        /// 管理员在会议统计页面显示具体某个人的统计信息
        /// </summary>
        /// <param name="userName"></param>
        /// <returns></returns>
        public System.Data.DataSet GetAttendeeStatMeetingListForAdmin(string userName) { 
            // Joins the meeting log to rooms on MeetingID, comparing both sides after casting them
            // to char(50). Only log rows for this user with Flag 1 are taken, and DISTINCT
            // collapses repeated log entries for the same room.
            string strsql = "select distinct A.Username,B.MeetingID,B.MeetingName,B.Title,B.BeginTime from meetinglog A," +
                            "MeetingRoom B where cast(A.MeetingID as char(50)) = cast(B.MeetingID as char(50)) and " +
                            "(A.Username = '" + EscapeSql(userName) + "' and A.Flag = 1)";
            

            // ExecuteSQLGetList returns one object array per result row, in select-list order. The
            // loop below reads these arrays by position.
            IList meetingList = dal.ExecuteSQLGetList(strsql);


            // Builds a one-table DataSet with three string columns so a page can bind to it
            // directly.
            DataSet ds = new DataSet();
            DataTable PlayMovieInfo = new DataTable();
            DataColumn myDataColumn;

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "MeetingName";
            PlayMovieInfo.Columns.Add(myDataColumn);
            myDataColumn.Dispose();


            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "OnlineCount";
            PlayMovieInfo.Columns.Add(myDataColumn);
            myDataColumn.Dispose();

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "BeginTime";
            PlayMovieInfo.Columns.Add(myDataColumn);
            myDataColumn.Dispose();

            
                
                // Copies positions 2, 3 and 4 of each row into MeetingName, OnlineCount and
                // BeginTime in that order. Reordering the SELECT list above shifts which values
                // land in each column.
                IEnumerator iList = meetingList.GetEnumerator();

                while (iList.MoveNext())
                {
                    object[] values = (object[])iList.Current;
                    DataRow row = PlayMovieInfo.NewRow();

                    row["MeetingName"] = values[2];
                    row["OnlineCount"] = values[3];
                    row["BeginTime"] = values[4];
                    PlayMovieInfo.Rows.Add(row);

                }
                ds.Tables.Add(PlayMovieInfo);
                return ds;
            }
        #endregion



        #region //验证会议室是否已经结束相关的方法----------
        /// <summary>
        /// 验证会议室是否已经结束,如果没有结束返回true,否则返回false。
        /// </summary>
        /// <param name="meetingId"></param>
        /// <returns></returns>
        public bool CheckIfMeetingEnd(int meetingId)
        {
            // Returns false only when Flag is 2 (ended), and true for any other Flag. The room is
            // dereferenced directly, so an id with no row throws.
            MeetingRoom meetingRoom = dal.GetById(meetingId.ToString());
            if (meetingRoom.Flag == 2)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        #endregion


        #region //验证会议室是否存在且未结束----------
        /// <summary>
        /// 验证会议室是否存在且未结束,存在返回true,否则返回false。
        /// </summary>
        /// <param name="meetingId"></param>
        /// <returns></returns>
        public bool GetIfMeetingRoomExist(int meetingId)
        {
            // True when the id belongs to a live room: Flag 0 or 1 and ChangeFlag not 2.
            int count = dal.GetAll("(Flag = 0 or Flag = 1) and ChangeFlag <> 2 and MeetingID= " + meetingId + " ", null).Count;
            if (count == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        
        }
        #endregion


        #region //管理时查看是否存在指定meetingId的会议室------------
        public bool CheckIfMeetingIdExist(int meetingId) {
            // True when any row with this id exists, whatever its status.
            int count = dal.GetAll("MeetingID= " + meetingId + " ", null).Count;
            if (count == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        #endregion


        #region ////会议室列表方法Begin//////////////////////////////////////////////////////////////////////////////////////

        /// <summary>
        ///  获取指定会议室列表getMeetingsListForAdmin
        /// </summary>
        /// <param name="meetingTime"></param>
        /// <returns></returns>
        public IList GetMeetingsListForAdmin(string meetingTime)
        {
            // Live, non-test rooms that are either running across meetingTime or start within the
            // 24 hours after it, latest start first. Example: with meetingTime at 08:00, a room
            // from 07:00 to 09:00 matches the first clause and one starting the next day at 06:00
            // matches the second.
            IList meetings = dal.GetAll("(Flag = 0 or Flag = 1) and ChangeFlag <> 2 and MeetingType <> '10' and ((BeginTime <=  '" + EscapeSql(meetingTime) + "' and EndTime >= '" + EscapeSql(meetingTime) + "') or (BeginTime >=  '" + EscapeSql(meetingTime) + "' and BeginTime <= '" + DateTime.Parse(meetingTime).AddDays(1).ToString("yyyy-MM-dd HH:mm:ss") + "')) ", "order by BeginTime desc");
            return meetings;
        }

        /// <summary>
        /// 根据查询条件搜索getQueryResults for Admin
        /// </summary>
        /// <param name="meetingName"></param>
        /// <returns></returns>
        public IList GetQueryResultForAdmin(string meetingName)
        {
            // Substring search over live, non-test rooms. An empty meetingName gives '%%', which
            // matches every non-null name.
            IList meetings = dal.GetAll("(Flag = 0 or Flag = 1) and ChangeFlag <> 2 and MeetingType <> '10' and MeetingName like '%" + EscapeSql(meetingName) + "%'", "order by BeginTime desc");
            return meetings;
        }




        /// <summary>
        /// 获取指定会议列表 getMeetingsListForRegisterUsers
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="meetingTime"></param>
        /// <returns></returns>
        public IList GetMeetingsListForRegisterUsers(string userName, string meetingTime)
        {
            // Same time window as GetMeetingsListForAdmin, but a registered user sees only rooms
            // they organise plus rooms with EveryOne = 0.
            IList meetings = dal.GetAll("(ContractUser = '" + EscapeSql(userName) + "' or EveryOne = 0) and (Flag = 0 or Flag = 1) and ChangeFlag <> 2 and MeetingType <> '10' and ((BeginTime <=  '" + EscapeSql(meetingTime) + "' and EndTime >= '" + EscapeSql(meetingTime) + "') or (BeginTime >=  '" + EscapeSql(meetingTime) + "' and BeginTime <= '" + DateTime.Parse(meetingTime).AddDays(1).ToString("yyyy-MM-dd HH:mm:ss") + "'))", "order by BeginTime desc");
            return meetings;
        }


        /// <summary>
        /// 根据查询条件搜索getQueryResults for RegisterUsers
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="meetingName"></param>
        /// <returns></returns>
        public IList GetQueryResultForRegisterUsers(string userName, string meetingName)
        {
            // Name search with the same visibility rule: the user's own rooms or rooms with
            // EveryOne = 0.
            IList meetings = dal.GetAll("(ContractUser = '" + EscapeSql(userName) + "' or EveryOne = 0) and (Flag = 0 or Flag = 1) and ChangeFlag <> 2 and MeetingType <> '10' and MeetingName like '%" + EscapeSql(meetingName) + "%'", "order by BeginTime desc");
            return meetings;
        }




        /// <summary>
        /// 获取指定会议列表 GetMeetingsListForNoReg
        /// </summary>
        /// <param name="meetingTime"></param>
        /// <returns></returns>
        public IList GetMeetingsListForNoReg(string meetingTime)
        {
            // Visitor version of the time-window list: only rooms with EveryOne = 0 are shown.
            IList meetings = dal.GetAll("EveryOne = 0 and (Flag = 0 or Flag = 1) and ChangeFlag <> 2 and MeetingType <> '10' and ((BeginTime <=  '" + EscapeSql(meetingTime) + "' and EndTime >= '" + EscapeSql(meetingTime) + "') or (BeginTime >=  '" + EscapeSql(meetingTime) + "' and BeginTime <= '" + DateTime.Parse(meetingTime).AddDays(1).ToString("yyyy-MM-dd HH:mm:ss") + "'))", "order by BeginTime desc");
            return meetings;
        }



        /// <summary>
        /// 根据查询条件搜索 GetQueryResultForNoReg
        /// </summary>
        /// <param name="meetingName"></param>
        /// <returns></returns>
        public IList GetQueryResultForNoReg(string meetingName)
        {
            // Visitor name search, limited to EveryOne = 0.
            IList meetings = dal.GetAll("EveryOne = 0 and (Flag = 0 or Flag = 1) and ChangeFlag <> 2 and MeetingType <> '10' and MeetingName like '%" + EscapeSql(meetingName) + "%'", "order by BeginTime desc");
            return meetings;
        }


        /// <summary>
        /// 获取我的会议室列表 getMyMeetings
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="meetingName"></param>
        /// <returns></returns>
        public IList GetMyMeetings(string userName, string meetingName)
        {
            // Rooms this user organises, hiding ChangeFlag 2 and 12 and the test type. Flag is not
            // filtered, so ended rooms are included. A null or empty name drops the LIKE clause.
            if (meetingName != "" && meetingName != null)
            {
                IList meetings = dal.GetAll("ChangeFlag <> 2 and ChangeFlag <> 12 and MeetingName like '%" + EscapeSql(meetingName) + "%' and ContractUser = '" + EscapeSql(userName) + "' and MeetingType <> '10' ", "order by BeginTime desc");
                return meetings;
            }
            else
            {
                IList meetings = dal.GetAll("ChangeFlag <> 2 and ChangeFlag <> 12 and ContractUser = '" + EscapeSql(userName) + "' and MeetingType <> '10' ", "order by BeginTime desc");
                return meetings;
            }
        }

        //获取管理会议列表
        public IList GetManageListForAdmin(string meetingName)
        {
            // All non-test rooms except ChangeFlag 12 and 2, of any Flag, optionally narrowed by a
            // name substring.
            if (meetingName != "" && meetingName != null)
            {
                IList meetings = dal.GetAll("(ChangeFlag <> 12 and ChangeFlag <> 2) and MeetingType <> '10' and MeetingName like '%" + EscapeSql(meetingName) + "%'", "order by BeginTime desc");
                return meetings;
            }
            else
            {
                IList meetings = dal.GetAll("(ChangeFlag <> 12 and ChangeFlag <> 2) and MeetingType <> '10'", "order by BeginTime desc");
                return meetings;
            }
        }

        //获取当前进程会议列表
        public IList GetCurrentMeetingsList(string meetingName)
        {
            // Same as GetManageListForAdmin, restricted to Flag 1 (running).
            if (meetingName != "" && meetingName != null)
            {
                IList meetings = dal.GetAll("Flag = 1 and (ChangeFlag <> 12 and ChangeFlag <> 2) and MeetingType <> '10' and MeetingName like '%" + EscapeSql(meetingName) + "%'", "order by BeginTime desc");
                return meetings;
            }
            else
            {
                IList meetings = dal.GetAll("Flag = 1 and (ChangeFlag <> 12 and ChangeFlag <> 2) and MeetingType <> '10'", "order by BeginTime desc");
                return meetings;
            }
        }





        /// <summary>
        /// 是否需要输入密码来进入会议
        /// </summary>
        /// <returns></returns>
        public bool NeedPassword(int meetingId)
        {
            // A password is needed for every type except '9' and '10'. The default and test rooms
            // are entered without one.
            MeetingRoom meetingRoom = dal.GetById(meetingId.ToString());
            if (meetingRoom.MeetingType != "9" && meetingRoom.MeetingType != "10")
            {
                return true;
            }
            else
            {
                return false;
            }
        }



        /// <summary>
        /// 获取会议允许最大客户容量
        /// </summary>
        /// <param name="meetingId"></param>
        /// <returns></returns>
        public int GetMaxAttendeesCount(int meetingId)
        {
            // Returns Brief as an int by way of its text form, so a value whose text is not an
            // integer makes int.Parse throw.
            MeetingRoom meetingRoom = dal.GetById(meetingId.ToString());
            return int.Parse(meetingRoom.Brief.ToString());
        }


        /// <summary>
        /// 检查是否为noreg会议室
        /// </summary>
        /// <param name="meetingId"></param>
        /// <returns></returns>
        public bool RegisteredOnly(int meetingId)
        {
            // True for any Members value except the exact text "noreg". AddTestMeetingRoom stores
            // "noreg" and AddMeetingRoom stores its guestFlag argument here.
            MeetingRoom meetingRoom = dal.GetById(meetingId.ToString());
            if (meetingRoom.Members != "noreg")
            {
                return true;
            }
            else
            {
                return false;
            }
        }





        /// <summary>
        /// 判断是否是testRoom
        /// </summary>
        /// <param name="meetingId"></param>
        /// <returns></returns>
        public bool IfTestMeetingRoom(int meetingId)
        {
            // True only when MeetingType is exactly "10", the type AddTestMeetingRoom assigns.
            MeetingRoom meetingRoom = dal.GetById(meetingId.ToString());
            if (meetingRoom.MeetingType == "10")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion ////会议室列表方法End//////////////////////////////////////////////////////////////////////////////////////////////



        #region //管理统计时获得指定日期统计列表  ---------

        /// <summary>
        /// 管理统计时获得指定日期统计列表
        /// </summary>
        /// <param name="dateFrom"></param>
        /// <param name="dateTo"></param>
        /// <returns></returns>
        public IList GetMeetingsListForAdminByTime(string dateFrom, string dateTo)
        {
            // Same three overlap clauses as SumTotalMeetingsByTimeForAdmin, returning the rows
            // themselves instead of a count. No ordering is passed.
            IList meetings = dal.GetAll("(BeginTime <= '" + EscapeSql(dateFrom) + "' and EndTime >= '" + EscapeSql(dateFrom) + "') or (BeginTime >=  '" + EscapeSql(dateFrom) + "' and EndTime <= '" + EscapeSql(dateTo) + "') or ( BeginTime >= '" + EscapeSql(dateFrom) + "' and EndTime >= '" + EscapeSql(dateTo) + "' and BeginTime <= '" + EscapeSql(dateTo) + "')", null);
            return meetings;
        }

        /// <summary>
        /// 用户统计时获得指定时间统计列表
        /// </summary>
        /// <param name="dateFrom"></param>
        /// <param name="dateTo"></param>
        /// <param name="userName"></param>
        /// <returns></returns>
        public IList GetMeetingsListForUserByTime(string dateFrom, string dateTo,string userName)
        {
            // Per-user version of the range list. The overlap clauses are parenthesised so the
            // ContractUser filter applies to all of them.
            IList meetings = dal.GetAll("((BeginTime <= '" + EscapeSql(dateFrom) + "' and EndTime >= '" + EscapeSql(dateFrom) + "') or (BeginTime >=  '" + EscapeSql(dateFrom) + "' and EndTime <= '" + EscapeSql(dateTo) + "') or ( BeginTime >= '" + EscapeSql(dateFrom) + "' and EndTime >= '" + EscapeSql(dateTo) + "' and BeginTime <= '" + EscapeSql(dateTo) + "')) and ContractUser = '"+EscapeSql(userName)+"'", null);
            return meetings;
        }


        #endregion




        #region    // 首页上三天、一周、一个月以内的会议，按用户类型区分。
        /// <summary>
        /// 三天以内的会议
        /// 1) 未登录用户
        /// </summary>
        /// <returns></returns>
        public IList GetThreeDaysMeetingsListForNoReg()
        {
            string dtStart, dtEnd;
            // The window runs from today's midnight to the midnight three days later, both taken
            // from DateTime.Today, so it does not depend on the time of day the page is loaded.
            dtStart = DateTime.Today.ToString("yyyy-MM-dd HH:mm:ss");
            dtEnd = DateTime.Today.AddDays(3).ToString("yyyy-MM-dd HH:mm:ss");
            // The visitor home list also requires Members = 'noreg' on top of EveryOne = 0. Times
            // are compared as "yyyy-MM-dd HH:mm:ss" text.
            IList meetings = dal.GetAll("Members = 'noreg' and EveryOne = 0 and (Flag = 0 or Flag = 1) and ChangeFlag <> 2 and MeetingType <> '10' and (BeginTime <=  '" + dtEnd + "' and BeginTime >= '" + dtStart + "')", "order by BeginTime desc");
            return meetings;
        }



        /// <summary>
        /// 三天以内的会议
        /// 2) 登录用户
        /// </summary>
        /// <param name="userName"></param>
        /// <returns></returns>
        public IList GetThreeDaysMeetingsListForRegisterUsers(string userName)
        {
            string dtStart, dtEnd;
            dtStart = DateTime.Today.ToString("yyyy-MM-dd HH:mm:ss");
            dtEnd = DateTime.Today.AddDays(3).ToString("yyyy-MM-dd HH:mm:ss");
            // Rooms starting in the three-day window that the user organises or that have EveryOne
            // = 0.
            IList meetings = dal.GetAll("(ContractUser = '" + EscapeSql(userName) + "' or EveryOne = 0) and (Flag = 0 or Flag = 1) and ChangeFlag <> 2 and MeetingType <> '10' and (BeginTime <=  '" + dtEnd + "' and BeginTime >= '" + dtStart + "')", "order by BeginTime desc");
            return meetings;
        }



        /// <summary>
        /// 三天以内的会议
        /// 3) 管理员用户
        /// </summary>
        /// <returns></returns>
        public IList GetThreeDaysMeetingsListForAdmin()
        {
            string dtStart, dtEnd;
            dtStart = DateTime.Today.ToString("yyyy-MM-dd HH:mm:ss");
            dtEnd = DateTime.Today.AddDays(3).ToString("yyyy-MM-dd HH:mm:ss");
            // Admin version: every live, non-test room starting in the three-day window.
            IList meetings = dal.GetAll("(Flag = 0 or Flag = 1) and ChangeFlag <> 2 and MeetingType <> '10' and (BeginTime <=  '" + dtEnd + "' and BeginTime >= '" + dtStart + "') ", "order by BeginTime desc");
            return meetings;
        }






        /// <summary>
        /// 一周的会议
        /// 1)没有登陆用户 
        /// </summary>
        /// <returns></returns>
        public IList GetThisWeekMeetingsListForNoReg()
        {
            string dtStart, dtEnd;
            dtStart = DateTime.Today.ToString("yyyy-MM-dd HH:mm:ss");
            // The start is today's midnight, but the end is DateTime.Now plus seven days, so the
            // end includes the current time of day. Example: at 15:00 the window closes at 15:00
            // seven days later.
            dtEnd = DateTime.Now.AddDays(7).ToString("yyyy-MM-dd HH:mm:ss");
            IList meetings = dal.GetAll("Members = 'noreg' and EveryOne = 0 and (Flag = 0 or Flag = 1) and ChangeFlag <> 2 and MeetingType <> '10' and (BeginTime <=  '" + dtEnd + "' and BeginTime >= '" + dtStart + "')", "order by BeginTime desc");
            return meetings;
        }



        /// <summary>
        /// 一周的会议
        /// 2)登陆用户 
        /// </summary>
        /// <returns></returns>
        public IList GetThisWeekMeetingsListForRegisterUsers(string userName)
        {
            string dtStart, dtEnd;
            dtStart = DateTime.Today.ToString("yyyy-MM-dd HH:mm:ss");
            dtEnd = DateTime.Now.AddDays(7).ToString("yyyy-MM-dd HH:mm:ss");
            // Registered-user week list: own rooms or rooms with EveryOne = 0, within the window
            // described above.
            IList meetings = dal.GetAll("(ContractUser = '" + EscapeSql(userName) + "' or EveryOne = 0) and (Flag = 0 or Flag = 1) and ChangeFlag <> 2 and MeetingType <> '10' and (BeginTime <=  '" + dtEnd + "' and BeginTime >= '" + dtStart + "')", "order by BeginTime desc");
            return meetings;
        }


        /// <summary>
        /// 一周的会议 
        /// 3)管理员用户 
        /// </summary>
        /// <returns></returns>
        public IList GetThisWeekMeetingsListForAdmin()
        {
            string dtStart, dtEnd;
            dtStart = DateTime.Today.ToString("yyyy-MM-dd HH:mm:ss");
            dtEnd = DateTime.Now.AddDays(7).ToString("yyyy-MM-dd HH:mm:ss");
            // Admin week list: every live, non-test room in the same Today-to-Now+7 window.
            IList meetings = dal.GetAll("(Flag = 0 or Flag = 1) and ChangeFlag <> 2 and MeetingType <> '10' and (BeginTime <=  '" + dtEnd + "' and BeginTime >= '" + dtStart + "') ", "order by BeginTime desc");
            return meetings;
        }






        /// <summary>
        /// 30天以内的会议
        /// 1) 未登录用户
        /// </summary>
        /// <returns></returns>
        public IList GetThisMonthMeetingsListForNoReg()
        {
            string dtStart, dtEnd;
            dtStart = DateTime.Today.ToString("yyyy-MM-dd HH:mm:ss");
            // AddMonths(1) adds one calendar month, so the window spans 28 to 31 days depending on
            // the month. From the 31st it ends on the last day of the next month.
            dtEnd = DateTime.Today.AddMonths(1).ToString("yyyy-MM-dd HH:mm:ss");
            IList meetings = dal.GetAll("Members = 'noreg' and EveryOne = 0 and (Flag = 0 or Flag = 1) and ChangeFlag <> 2 and MeetingType <> '10' and (BeginTime <=  '" + dtEnd + "' and BeginTime >= '" + dtStart + "')", "order by BeginTime desc");
            return meetings;
        }

        /// <summary>
        /// 30天以内的会议
        /// 2) 登陆用户
        /// </summary>
        /// <returns></returns>
        public IList GetThisMonthMeetingsListForRegisterUsers(string userName)
        {
            string dtStart, dtEnd;
            dtStart = DateTime.Today.ToString("yyyy-MM-dd HH:mm:ss");
            dtEnd = DateTime.Today.AddMonths(1).ToString("yyyy-MM-dd HH:mm:ss");
            // Registered-user month list with the own-or-EveryOne-0 rule.
            IList meetings = dal.GetAll("(ContractUser = '" + EscapeSql(userName) + "' or EveryOne = 0) and (Flag = 0 or Flag = 1) and ChangeFlag <> 2 and MeetingType <> '10' and (BeginTime <=  '" + dtEnd + "' and BeginTime >= '" + dtStart + "')", "order by BeginTime desc");
            return meetings;
        }



        /// <summary>
        /// 30天以内的会议
        /// 3) 管理员用户
        /// </summary>
        /// <returns></returns>
        public IList GetThisMonthMeetingsListForAdmin()
        {
            string dtStart, dtEnd;
            dtStart = DateTime.Today.ToString("yyyy-MM-dd HH:mm:ss");
            dtEnd = DateTime.Today.AddMonths(1).ToString("yyyy-MM-dd HH:mm:ss");
            // Admin month list: live, non-test rooms starting within the calendar month from
            // today.
            IList meetings = dal.GetAll("(Flag = 0 or Flag = 1) and ChangeFlag <> 2 and MeetingType <> '10' and (BeginTime <=  '" + dtEnd + "' and BeginTime >= '" + dtStart + "') ", "order by BeginTime desc");
            return meetings;
        }


        #endregion






        #region //获取历史会议室
        /// <summary>
        /// 获取历史会议室
        /// </summary>
        /// <returns></returns>
        public IList GetHistoryMeetings()
        {

            // Selects rows with Flag 2 or ChangeFlag 12 together with the MeetingType condition.
            // No ordering is passed, so row order is left to the DAL.
            IList meetings = dal.GetAll("Flag = 2 or ChangeFlag = 12 and MeetingType <> '10'", null);
            return meetings;
        }
        #endregion



        #region //获取已经删除的会议室giveDeletedMeetings()  11/08/2008 -------------
        /// <summary>
        /// 获取已经删除的会议室
        /// </summary>
        /// <returns></returns>
        public IList GetDeletedMeetings()
        {

            // Rows marked ChangeFlag 12, excluding the test type.
            IList meetings = dal.GetAll("ChangeFlag = 12 and MeetingType <> '10'", null);
            return meetings;
        }
        #endregion



        #region //删除会议室于Meeting视图---19/08/2008 包括附件、程序、投票等相关信息 -------------
        /// <summary>
        /// 删除会议室于Meeting视图---19/08/2008 包括附件、程序、投票等相关信息
        /// </summary>
        /// <param name="meetingId"></param>
        public void DeleteMeetingRoom(int meetingId)
        {
            // Loads the room first so the update writes back all of its stored fields, with only
            // ChangeFlag changed.
            MeetingRoom mRoom = new MeetingRoom();
            mRoom = dal.GetById(meetingId.ToString());
            mRoom.Meetingid = meetingId;
            // The room row itself is kept and marked ChangeFlag 2, which removes it from the live
            // filters used throughout this class, while its agenda and file rows are deleted
            // outright.
            mRoom.ChangeFlag = 2;
            dal.update(mRoom);
            // Direct deletes on the Agenda and Files tables by MeetingID. The id is an int, so it
            // is concatenated without quotes.
            dal.ExecuteSQL("delete from Agenda where MeetingID = " + meetingId + " ");
            dal.ExecuteSQL("delete from Files where MeetingID = " + meetingId + " ");
            // Related attendees, short messages, periodic schedules, programs and votes are
            // removed by their own BLL classes. The steps run in this order, so a failure partway
            // leaves the earlier steps already done.
            AttendeesBLL attendeesBLL = new AttendeesBLL();
            attendeesBLL.DeleteAttendeeByMeetingId(meetingId);
            ShortMessageBLL smBLL = new ShortMessageBLL();
            smBLL.ExecuteSQLDeleteMsgByMeetingId(meetingId);
            PeriodicMeetingBLL pmBLL = new PeriodicMeetingBLL();
            pmBLL.DeleteByMeetingId(meetingId);
            ProgramBLL programBLL = new ProgramBLL();
            programBLL.DeleteByMeetingId(meetingId);
            VotetblBLL votetblBLL = new VotetblBLL();
            votetblBLL.DeleteVoteByMeetingId(meetingId);
        }
        #endregion



        #region //清除会议室历史记录    11/08/2008---------------
        /// <summary>
        /// 清除会议室历史记录于MeetingRoom表
        /// </summary>
        /// <param name="dateFrom"></param>
        /// <param name="dateEnd"></param>
        public void ClearHistoryData(string dateFrom, string dateEnd)
        {
            // Permanently removes rows marked ChangeFlag 12 whose BeginTime lies in the inclusive
            // range. Rows with any other ChangeFlag in that range stay.
            dal.ExecuteSQL("delete from MeetingRoom where (BeginTime >= '" + EscapeSql(dateFrom) + "' and BeginTime <= '" + EscapeSql(dateEnd) + "') and ChangeFlag = 12 ");
        }
        #endregion



        /// <summary>
        /// 更新周期会议  
        /// </summary>
        /// <param name="meetingId"></param>
        /// <param name="newStartTime"></param>
        public void UpdatePeriodicMeeting(int meetingId, DateTime newStartTime)
        {
            
            int hours;
            int minutes;
            DateTime endTime;
            MeetingRoom meetingRoom = new MeetingRoom();
            meetingRoom = dal.GetById(meetingId.ToString());
            // Measures the stored meeting length from BeginTime and EndTime ticks. Duration()
            // makes the span positive even if EndTime is earlier than BeginTime.
            TimeSpan ts2 = new TimeSpan(DateTime.Parse(meetingRoom.BeginTime.ToString()).Ticks);
            
            TimeSpan ts3 = new TimeSpan(DateTime.Parse(meetingRoom.EndTime.ToString()).Ticks);
            TimeSpan ts5 = ts3.Subtract(ts2).Duration();
            hours = int.Parse(ts5.Hours.ToString());
            minutes = int.Parse(ts5.Minutes.ToString());
            // Only the Hours and Minutes parts of the span are carried over. Example: a room from
            // 09:00 to 10:30 gives 1 h 30 min, so a new start of 14:00 yields an end of 15:30.
            endTime = newStartTime.AddHours(hours).AddMinutes(minutes);
            meetingRoom.Meetingid = meetingId;
            meetingRoom.BeginTime = Convert.ToDateTime(newStartTime);
            meetingRoom.EndTime = Convert.ToDateTime(endTime);
            // Resets the room to Flag 0 and ChangeFlag 0 so the rescheduled occurrence shows up in
            // the live filters again.
            meetingRoom.ChangeFlag = 0;
            meetingRoom.Flag = 0;
            dal.update(meetingRoom);
        }


        #region //查询当前属于该用户会议数量 22/08/2008----------
        /// <summary>
        /// 查询当前属于该用户会议数量
        /// </summary>
        /// <param name="userName"></param>
        /// <returns></returns>
        public int GetMeetingSumByThisUser(string userName)
        {
            // Counts live rooms (Flag 0 or 1, ChangeFlag not 12 or 2) organised by this user, by
            // loading them through GetAll and taking Count.
            int onlineMeetingsCount = dal.GetAll("(ChangeFlag <> 12 and ChangeFlag <> 2) and (Flag  = 1 or Flag = 0) and ContractUser = '" + EscapeSql(userName) + "'",null).Count;
            return onlineMeetingsCount;
        }
        #endregion



        #region //往数据库中添加定制会议室，用于添加会议室的时候和保存时间占位-------

        /// <summary>
        /// /往数据库中添加占位会议室，用于添加会议室的时候和周期会议保存时间段占位
        /// </summary>
        /// <param name="roomId"></param>
        /// <param name="meetingTheme"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="attendeesCount"></param>
        public void AddTestMeetingRoom(int roomId, string meetingTheme, DateTime startTime, DateTime endTime, int attendeesCount)
        {
            // Builds a placeholder room from scratch with fixed settings, using only the id, name,
            // span and capacity from the caller.
            MeetingRoom meetingRoom = new MeetingRoom();
            meetingRoom.Meetingid = roomId;
            meetingRoom.MeetingName = meetingTheme;
            // The password fields get fixed constant values, identical for every placeholder room.
            meetingRoom.ChairManPwd = "C4CA4238A0B923820DCC509A6F75849B";
            meetingRoom.MeetingPwd = "C4CA4238A0B923820DCC509A6F75849B";
            meetingRoom.ChairMan = string.Empty;
            // Members "noreg" and EveryOne 0 are the same values the visitor filters test.
            // MeetingType "10", set below, still keeps the room out of every list that requires
            // MeetingType <> '10'.
            meetingRoom.Members = "noreg";
            meetingRoom.EveryOne = 0;


            meetingRoom.BeginTime = Convert.ToDateTime(startTime);
            meetingRoom.EndTime = Convert.ToDateTime(endTime);
            meetingRoom.Title = string.Empty;
            meetingRoom.Brief = attendeesCount;


            meetingRoom.FunctionList = "0";
            meetingRoom.Flag = 0;

            meetingRoom.Bandwidth = 768;
            meetingRoom.VideoCount = 2;
            meetingRoom.Videocfg = 2;

            meetingRoom.Audiocfg = 1;
            meetingRoom.ContractUser = "SuperV";
            meetingRoom.Department = "0";
            // Type "10" is what CheckTestMeeting, GetTestRoom and IfTestMeetingRoom look for, so a
            // room added here becomes the candidate returned by GetTestRoomID when it has the
            // smallest id.
            meetingRoom.MeetingType = "10";
            meetingRoom.Control = 1;
            meetingRoom.Scene = 1;

            meetingRoom.RoomPwd = "28812A1AC80BE32C";
            meetingRoom.AdminPwd = "28812A1AC80BE32C";
            meetingRoom.VisitorMeetingPwd = "C4CA4238A0B923820DCC509A6F75849B";
            meetingRoom.VisitorPwd = "28812A1AC80BE32C";

            dal.add(meetingRoom);

        }

        #endregion








        /// <summary>
        /// 添加会议室
        /// </summary>
        /// <param name="roomId"></param>
        /// <param name="meetingTheme"></param>
        /// <param name="adminPwdMD5"></param>
        /// <param name="adminPwd"></param>
        /// <param name="roomPwdMD5"></param>
        /// <param name="roomPwd"></param>
        /// <param name="visitorPwdMD5"></param>
        /// <param name="visitorPwd"></param>
        /// <param name="cascadeFlag"></param>
        /// <param name="guestFlag"></param>
        /// <param name="nonOpen"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="attendeesCount"></param>
        /// <param name="netBand"></param>
        /// <param name="videoCount"></param>
        /// <param name="videoFlag"></param>
        /// <param name="contactUser"></param>
        /// <param name="departId"></param>
        /// <param name="meetingTypeFlag"></param>
        /// <param name="scene"></param>

        public void AddMeetingRoom(int roomId, string meetingTheme, string adminPwdMD5, string adminPwd, string roomPwdMD5,
                                string roomPwd, string visitorPwdMD5, string visitorPwd, string cascadeFlag, string guestFlag,
                                int nonOpen, DateTime startTime, DateTime endTime, int attendeesCount,
                                int netBand, int videoCount, int videoFlag, string contactUser, int departId, int meetingTypeFlag, int scene)
        {
            // Maps the form values onto a new MeetingRoom. Flag starts at 0 and ChangeFlag is not
            // assigned, so it keeps whatever default the model gives it.
            MeetingRoom meetingRoom = new MeetingRoom();

            meetingRoom.Meetingid = roomId;
            meetingRoom.MeetingName = meetingTheme;
            meetingRoom.ChairManPwd = adminPwdMD5;
            meetingRoom.MeetingPwd = roomPwdMD5;
            // cascadeFlag is stored in ChairMan, which CheckIfClusterMeetingByMeetingId compares
            // to the cluster marker. guestFlag goes to Members, which RegisteredOnly compares to
            // "noreg". nonOpen goes to EveryOne, where 0 makes the room visible in the public
            // lists.
            meetingRoom.ChairMan = cascadeFlag;
            meetingRoom.Members = guestFlag;
            meetingRoom.EveryOne = nonOpen;
            meetingRoom.BeginTime = Convert.ToDateTime(startTime);
            meetingRoom.EndTime = Convert.ToDateTime(endTime);
            meetingRoom.Title = string.Empty;
            // attendeesCount becomes Brief, the capacity that the resource sums add up and
            // GetMaxAttendeesCount returns.
            meetingRoom.Brief = attendeesCount;
            meetingRoom.FunctionList = "0";
            meetingRoom.Flag = 0;

            meetingRoom.Bandwidth = netBand;
            meetingRoom.VideoCount = videoCount;
            meetingRoom.Videocfg = videoFlag;
            meetingRoom.Audiocfg = 1;

            meetingRoom.ContractUser = contactUser;
            meetingRoom.Department = departId.ToString();
            meetingRoom.MeetingType = meetingTypeFlag.ToString();
            meetingRoom.Control = 1;
            meetingRoom.Scene = scene;

            meetingRoom.RoomPwd = roomPwd;
            meetingRoom.AdminPwd = adminPwd;
            meetingRoom.VisitorMeetingPwd = visitorPwdMD5;
            meetingRoom.VisitorPwd = visitorPwd;
            dal.add(meetingRoom);
        }
        #region   -- for Edit Meeting 基于以上方法添加一个更新的方法 -------------------

        /// <summary>
        /// 更新会议室信息
        /// </summary>
        /// <param name="roomId">会议室ID</param>
        /// <param name="meetingTheme">会议名称</param>
        /// <param name="adminPwdMD5">管理员密码</param>
        /// <param name="adminPwd">管理员密码</param>
        /// <param name="roomPwdMD5">客户端密码</param>
        /// <param name="roomPwd">客户端密码</param>
        /// <param name="visitorPwdMD5">游客端密码</param>
        /// <param name="visitorPwd">游客端密码</param>
        /// <param name="cascadeFlag">级联字段</param>
        /// <param name="guestFlag">来宾标志</param>
        /// <param name="nonOpen">是否公开</param>
        /// <param name="startTime">开始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <param name="attendeesCount">最大客户数量</param>
        /// <param name="netBand">网络通信带宽</param>
        /// <param name="videoCount">视频路数</param>
        /// <param name="videoFlag">视频配置</param>
        /// <param name="contactUser">联系人</param>
        /// <param name="departId"> 部门</param>
        /// <param name="meetingTypeFlag">会议室类型</param>
        /// <param name="scene">场景</param>
        public void UpdateMeetingRoom(int roomId, string meetingTheme, string adminPwdMD5, string adminPwd, string roomPwdMD5,
                                string roomPwd, string visitorPwdMD5, string visitorPwd, string cascadeFlag, string guestFlag,
                                int nonOpen, DateTime startTime, DateTime endTime, int attendeesCount,
                                int netBand, int videoCount, int videoFlag, string contactUser, int departId, int meetingTypeFlag, int scene)
        {
            MeetingRoom meetingRoom = new MeetingRoom();

            // Loads the existing row first, so fields this method does not assign, such as
            // OnlineCount, keep their stored values. The row is dereferenced directly, so a
            // missing id throws.
            meetingRoom = dal.GetById(roomId.ToString());
            meetingRoom.Meetingid = roomId;
            meetingRoom.MeetingName = meetingTheme;
            meetingRoom.ChairManPwd = adminPwdMD5;
            meetingRoom.MeetingPwd = roomPwdMD5;
            meetingRoom.ChairMan = cascadeFlag;
            meetingRoom.Members = guestFlag;
            meetingRoom.EveryOne = nonOpen;
            meetingRoom.BeginTime = Convert.ToDateTime(startTime);
            meetingRoom.EndTime = Convert.ToDateTime(endTime);
            meetingRoom.Title = string.Empty;
            meetingRoom.Brief = attendeesCount;
            meetingRoom.FunctionList = "0";
            meetingRoom.Flag = 0;
            // Each edit resets the room to Flag 0 and ChangeFlag 1, clears Title and sets
            // FunctionList to "0". A room that had ended or was marked FunctionList "1" becomes
            // live again.
            meetingRoom.ChangeFlag = 1;

            meetingRoom.Bandwidth = netBand;
            meetingRoom.VideoCount = videoCount;
            meetingRoom.Videocfg = videoFlag;
            meetingRoom.Audiocfg = 1;

            meetingRoom.ContractUser = contactUser;
            meetingRoom.Department = departId.ToString();
            meetingRoom.MeetingType = meetingTypeFlag.ToString();
            meetingRoom.Control = 1;
            meetingRoom.Scene = scene;

            meetingRoom.RoomPwd = roomPwd;
            meetingRoom.AdminPwd = adminPwd;
            meetingRoom.VisitorMeetingPwd = visitorPwdMD5;
            meetingRoom.VisitorPwd = visitorPwd;
            dal.update(meetingRoom);
        }

           #endregion

        #region //设置周期循环会议结束  18/08/2008-----------
        /// <summary>
        /// 设置周期循环会议结束
        /// </summary>
        /// <param name="roomId"></param>
        public void EndPeriodicMeeting(int roomId)
        {
            // Ends a periodic room by setting Flag 2, but only when OnlineCount is 0. While anyone
            // is online the call changes nothing and reports nothing.
            MeetingRoom meetingRoom = new MeetingRoom();
            meetingRoom = dal.GetById(roomId.ToString());
            if (meetingRoom.OnlineCount == 0)
            {
                meetingRoom.Meetingid = roomId;
                meetingRoom.Flag = 2;
                dal.update(meetingRoom);
            }

        }
        #endregion



        #region //周期会议的资源管理方法，统计当前时间内已经分配的会场容量-  -------------
        /// <summary>
        /// Adds the Brief of every periodic meeting whose next occurrence overlaps the window. Each
        /// occurrence runs from NextStartTime for the hours and minutes of its room's stored span.
        /// </summary>
        public int GetPeriodicSumBriefForResourceManage(DateTime startTimeTemp, DateTime endTimeTemp)
        {
            int SumMeetingBrief = 0;
            PeriodicMeetingBLL pmBLL = new PeriodicMeetingBLL();
            IList pmList = pmBLL.GetPeriodicMeetings();
            // Each entry supplies the next start time and the room id. Entries whose room is not
            // found by GetById are skipped.
            foreach (PeriodicMeeting periodicMeeting in pmList)
            {
                int hours;
                int minutes;
                DateTime dtNowStart = DateTime.Parse(periodicMeeting.NextStartTime.ToString());
                MeetingRoom meetingRoom = new MeetingRoom();
                meetingRoom = GetById(periodicMeeting.Meetingid.ToString());
                if (meetingRoom != null)
                {
                    TimeSpan ts2 = new TimeSpan(DateTime.Parse(meetingRoom.BeginTime.ToString()).Ticks);
                    TimeSpan ts3 = new TimeSpan(DateTime.Parse(meetingRoom.EndTime.ToString()).Ticks);
                    // Same length calculation as UpdatePeriodicMeeting: the absolute span between
                    // BeginTime and EndTime, keeping hours and minutes.
                    TimeSpan ts5 = ts3.Subtract(ts2).Duration();
                    hours = int.Parse(ts5.Hours.ToString());
                    minutes = int.Parse(ts5.Minutes.ToString());
                    DateTime dtNowEnd = dtNowStart.AddHours(hours).AddMinutes(minutes);
                    // Uses the same four overlap cases as the SQL in SumBriefForResourceManage.
                    // Example: for a window from 10:00 to 12:00 and an occurrence from 11:00 to
                    // 12:30, the second case holds (start >= 10:00, end >= 12:00, start <= 12:00),
                    // so that room's Brief is added.
                    if ((dtNowStart <= startTimeTemp & dtNowEnd >= startTimeTemp) || (dtNowStart >= startTimeTemp & dtNowEnd >= endTimeTemp & dtNowStart <= endTimeTemp) || (dtNowStart <= startTimeTemp & dtNowEnd >= endTimeTemp) || (dtNowStart >= startTimeTemp & dtNowEnd <= endTimeTemp))
                    {
                        SumMeetingBrief = SumMeetingBrief + int.Parse(meetingRoom.Brief.ToString());
                    }
                }
                
            }
            return SumMeetingBrief;
        }
        #endregion

        #region //周期会议的资源管理方法（排除自己）统计当前时间内已经分配的会场容量-  -------------
        public int GetPeriodicSumBriefForResourceManageUpdate(DateTime startTimeTemp, DateTime endTimeTemp,int meetingId)
        {
            int SumMeetingBrief = 0;
            PeriodicMeetingBLL pmBLL = new PeriodicMeetingBLL();
            // Same calculation as GetPeriodicSumBriefForResourceManage, except that the periodic
            // list comes from GetPeriodicMeetingsForUpdate(meetingId) rather than
            // GetPeriodicMeetings.
            IList pmList = pmBLL.GetPeriodicMeetingsForUpdate(meetingId);
            foreach (PeriodicMeeting periodicMeeting in pmList)
            {
                int hours;
                int minutes;
                DateTime dtNowStart = DateTime.Parse(periodicMeeting.NextStartTime.ToString());
                MeetingRoom meetingRoom = new MeetingRoom();
                meetingRoom = GetById(periodicMeeting.Meetingid.ToString());
                if (meetingRoom != null)
                {
                    TimeSpan ts2 = new TimeSpan(DateTime.Parse(meetingRoom.BeginTime.ToString()).Ticks);
                    TimeSpan ts3 = new TimeSpan(DateTime.Parse(meetingRoom.EndTime.ToString()).Ticks);
                    TimeSpan ts5 = ts3.Subtract(ts2).Duration();
                    hours = int.Parse(ts5.Hours.ToString());
                    minutes = int.Parse(ts5.Minutes.ToString());
                    DateTime dtNowEnd = dtNowStart.AddHours(hours).AddMinutes(minutes);
                    if ((dtNowStart <= startTimeTemp & dtNowEnd >= startTimeTemp) || (dtNowStart >= startTimeTemp & dtNowEnd >= endTimeTemp & dtNowStart <= endTimeTemp) || (dtNowStart <= startTimeTemp & dtNowEnd >= endTimeTemp) || (dtNowStart >= startTimeTemp & dtNowEnd <= endTimeTemp))
                    {
                        SumMeetingBrief = SumMeetingBrief + int.Parse(meetingRoom.Brief.ToString());
                    }
                }
                
            }
            return SumMeetingBrief;
        }
        #endregion
    }
}
