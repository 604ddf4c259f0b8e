/*
 * Data access for PeriodicMeeting rows. Entity add, update and delete go through an EntityControl,
 * as do lookups by key, by meeting id, filtered lists and a top match. Raw SQL text goes to a
 * separate ExecuteSQLAndProc helper. Each read names "Model.PeriodicMeeting" and casts the single
 * object returned.
 */
using System.Collections.Generic;
using System.Collections;
using Model;
namespace DAL
{
    public class PeriodicMeetingDAL
    {
        private EntityControl control;
        /// <summary>
        /// Used only by ExecuteSQL; entity operations never go through it.
        /// </summary>
        private ExecuteSQLAndProc execute = new ExecuteSQLAndProc();

        public PeriodicMeetingDAL()
        {
            control = EntityControl.CreateEntityControl("Model");
        }

        /// <summary>
        /// 插入PeriodicMeeting对象到PeriodicMeeting表中
        /// </summary>
        /// <param name="PeriodicMeeting">PeriodicMeeting对象</param>
        public void add(PeriodicMeeting PeriodicMeeting)
        {
            control.AddEntity(PeriodicMeeting);
        }

        /// <summary>
        /// 更新指定PeriodicMeeting对象到PeriodicMeeting表中
        /// </summary>
        /// <param name="PeriodicMeeting">PeriodicMeeting对象</param>
        public void update(PeriodicMeeting PeriodicMeeting)
        {
            // UpdateEntity gets the key from the entity's Id property.
            control.UpdateEntity(PeriodicMeeting, PeriodicMeeting.Id);
        }

        /// <summary>
        /// 根据Id删除PeriodicMeeting对象
        /// </summary>
        /// <param name="PeriodicMeetingId">PeriodicMeeting的Id</param>
        public void delete(int PeriodicMeetingId)
        {
            // The stub has only Id set; every other field stays at its default.
            PeriodicMeeting PeriodicMeeting = new PeriodicMeeting();
            PeriodicMeeting.Id = PeriodicMeetingId;
            control.DeleteEntity(PeriodicMeeting);
        }
        public PeriodicMeeting GetByMeetingId(string meetingId)
        {
            // Matches on the "MeetingID" column and returns one PeriodicMeeting, so a meeting id
            // maps to a single record here.
            PeriodicMeeting result = (PeriodicMeeting)control.GetEntity("Model.PeriodicMeeting", "MeetingID", meetingId);
            return result;
        }
        /// <summary>
        /// 根据Id查询PeriodicMeeting
        /// </summary>
        /// <param name="PeriodicMeetingId">PeriodicMeeting的Id</param>
        public PeriodicMeeting GetById(string PeriodicMeetingId)
        {
            // The string key is matched on the "ID" column; a null reference from GetEntity passes
            // through the cast.
            PeriodicMeeting result = (PeriodicMeeting)control.GetEntity("Model.PeriodicMeeting", "ID", PeriodicMeetingId);
            return result;
        }
        /// <summary>
        /// 返回所有满足条件的对象IList，OrderBy需要带上ASC或者DESC
        /// </summary>
        public IList GetAll(string where, string orderBy)
        {
            IList result = control.GetEntities("Model.PeriodicMeeting", where, orderBy);
            return result;
        }
        public PeriodicMeeting GetTop(string where, string orderBy)
        {
            // The cast throws if GetEntitiesTop returns anything other than a PeriodicMeeting or
            // null.
            return (PeriodicMeeting)control.GetEntitiesTop("Model.PeriodicMeeting", where, orderBy);
        }

        public void ExecuteSQL(string sql)
        {
            // Returns nothing; the text is run by the helper's ExecuteNonQuery.
            execute.ExecuteNonQuery(sql);
        }
 
    }
}
