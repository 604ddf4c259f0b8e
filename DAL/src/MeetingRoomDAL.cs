/*
 * Stores and reads Model.MeetingRoom rows through an EntityControl, keyed by the int Meetingid. It
 * also offers raw SQL in three forms: a non-query through EntityControl that returns an int, a
 * non-query through ExecuteSQLAndProc that returns nothing, and row or aggregate reads through
 * ExecuteSQLAndProc.
 */
using System.Collections;
using System.Collections.Generic;

namespace DAL
{
    public class MeetingRoomDAL
    {
        private EntityControl control;
        private ExecuteSQLAndProc execute = new ExecuteSQLAndProc();

        public MeetingRoomDAL()
        {
            control = EntityControl.CreateEntityControl("Model");
        }
        public void add(Model.MeetingRoom meetingRoom)
        {
            control.AddEntity(meetingRoom);
        }

        public void update(Model.MeetingRoom meetingRoom)
        {
            control.UpdateEntity(meetingRoom, meetingRoom.Meetingid);
        }

        /// <summary>
        /// The delete object carries only Meetingid.
        /// </summary>
        public void delete(int meetingId)
        {
            Model.MeetingRoom MeetingRoom = new Model.MeetingRoom();
            MeetingRoom.Meetingid = meetingId;
            control.DeleteEntity(MeetingRoom);
        }

        public Model.MeetingRoom GetById(string meetingId)
        {
            Model.MeetingRoom meetingRoom = (Model.MeetingRoom)control.GetEntity("Model.MeetingRoom", "Meetingid", meetingId);
            return meetingRoom;
        }

        public IList GetAll(string where, string orderBy)
        {
            IList list = control.GetEntities("Model.MeetingRoom", where, orderBy);
            return list;
        }

        public Model.MeetingRoom GetTop(string where, string orderBy)
        {
            Model.MeetingRoom MeetingRoom = (Model.MeetingRoom)control.GetEntitiesTop("Model.MeetingRoom", where, orderBy);
            return MeetingRoom;
        }

        /// <summary>
        /// Returns the int from EntityControl; ExecuteSQL below runs the same kind of statement
        /// through ExecuteSQLAndProc and returns nothing.
        /// </summary>
        public int ExecuteNonQuery(string sql)
        {
            return control.ExecuteNonQuery(sql);
        }

        /// <summary>
        /// No rows gives "0" and so 0; a NULL cell gives an empty string, which int.Parse rejects
        /// with FormatException.
        /// </summary>
        public int ExecuteAggregateFunction(string strSql)
        {
            return int.Parse(execute.ExecuteAggregateSQL(strSql));
        }
        public void ExecuteSQL(string sql)
        {
            execute.ExecuteNonQuery(sql);
        }

        /// <summary>
        /// Each returned element is an object[] holding one row's column values.
        /// </summary>
        public IList ExecuteSQLGetList(string sql)
        {
            return execute.ExecuteSQL(sql);
        }
    }
}
