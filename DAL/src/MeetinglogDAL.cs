/*
 * Stores and reads Model.Meetinglog rows through an EntityControl keyed by Id, and can also fetch
 * one by MeetingID. Raw SQL goes only through ExecuteSQLAndProc, as row lists, non-queries or an
 * integer aggregate.
 */
using System.Collections;
using System.Collections.Generic;

namespace DAL
{
    public class MeetinglogDAL
    {
        private EntityControl control;
        private ExecuteSQLAndProc execute = new ExecuteSQLAndProc();

        public MeetinglogDAL()
        {
            control = EntityControl.CreateEntityControl("Model");
        }
        public void add(Model.Meetinglog Meetinglog)
        {
            control.AddEntity(Meetinglog);
        }

        public void update(Model.Meetinglog Meetinglog)
        {
            control.UpdateEntity(Meetinglog, Meetinglog.Id);
        }

        public void delete(int MeetinglogId)
        {
            Model.Meetinglog Meetinglog = new Model.Meetinglog();
            Meetinglog.Id = MeetinglogId;
            control.DeleteEntity(Meetinglog);
        }

        /// <summary>
        /// GetEntity on "MeetingID" is cast to a single Meetinglog, so the result is one object,
        /// not a list.
        /// </summary>
        public Model.Meetinglog GetByMeetingId(string meetingId)
        {
            Model.Meetinglog Meetinglog = (Model.Meetinglog)control.GetEntity("Model.Meetinglog", "MeetingID", meetingId);
            return Meetinglog;
        }

        /// <summary>
        /// The string id is matched against the "ID" column.
        /// </summary>
        public Model.Meetinglog GetById(string MeetinglogId)
        {
            Model.Meetinglog Meetinglog = (Model.Meetinglog)control.GetEntity("Model.Meetinglog", "ID", MeetinglogId);
            return Meetinglog;
        }

        public IList GetAll(string where, string orderBy)
        {
            IList list = control.GetEntities("Model.Meetinglog", where, orderBy);
            return list;
        }

        /// <summary>
        /// Rows come back as object[] arrays in select-column order.
        /// </summary>
        public IList ExecuteSQL(string strSql)
        {
            return execute.ExecuteSQL(strSql);
        }

        /// <summary>
        /// This runs through ExecuteSQLAndProc and returns nothing, unlike the int-returning
        /// ExecuteNonQuery of the other data classes.
        /// </summary>
        public void ExecuteNonQuery(string sql)
        {
            execute.ExecuteNonQuery(sql);
        }

        /// <summary>
        /// No rows gives "0" and so 0; a NULL cell gives an empty string, which int.Parse rejects
        /// with FormatException.
        /// </summary>
        public int ExecuteAggregateFunction(string strSql)
        {
            return int.Parse(execute.ExecuteAggregateSQL(strSql));
        }
    }
}
