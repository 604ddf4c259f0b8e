/*
 * Stores and reads Model.Attendees rows through an EntityControl created for "Model", and keeps a
 * separate ExecuteSQLAndProc for raw SQL. Lookups name the entity type and the column as strings,
 * so both must match the mapping.
 */
using System.Collections;
using System.Collections.Generic;

namespace DAL
{
    public class AttendeesDAL
    {
        private EntityControl control;
        private ExecuteSQLAndProc execute = new ExecuteSQLAndProc();

        public AttendeesDAL()
        {
            control = EntityControl.CreateEntityControl("Model");
        }
        public void add(Model.Attendees Attendees)
        {
            control.AddEntity(Attendees);
        }

        public void update(Model.Attendees Attendees)
        {
            control.UpdateEntity(Attendees, Attendees.Id);
        }

        /// <summary>
        /// Deletion builds a new Attendees that carries only the Id and passes it to DeleteEntity;
        /// no other field is set.
        /// </summary>
        public void delete(int attendeesId)
        {
            Model.Attendees Attendees = new Model.Attendees();
            Attendees.Id = attendeesId;
            control.DeleteEntity(Attendees);
        }

        public Model.Attendees GetById(string attendeesId)
        {
            Model.Attendees attendees = (Model.Attendees)control.GetEntity("Model.Attendees", "ID", attendeesId);
            return attendees;
        }

        public IList GetAll(string where, string orderBy)
        {
            IList list = control.GetEntities("Model.Attendees", where, orderBy);
            return list;
        }

        /// <summary>
        /// The result of GetEntitiesTop is cast to Attendees, and a null result passes the cast and
        /// comes back as null.
        /// </summary>
        public Model.Attendees GetTop(string where, string orderBy)
        {
            Model.Attendees attendees = (Model.Attendees)control.GetEntitiesTop("Model.Attendees", where, orderBy);
            return attendees;
        }

        /// <summary>
        /// 删除多个参会人
        /// </summary>
        public void ExecuteSQL(string sql)
        {
            // Runs the text as a non-query through the ADO.NET path, so the caller gets no count
            // of affected rows.
            execute.ExecuteNonQuery(sql);
        }
    }
}
