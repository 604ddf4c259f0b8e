/*
 * Stores and reads Model.MeetingTemp rows through an EntityControl, keyed by Tempid for update and
 * delete and by the "TempID" column for lookup. ExecuteNonQuery passes raw SQL to the
 * EntityControl.
 */
using System.Collections;
using System.Collections.Generic;

namespace DAL
{
    public class MeetingTempDAL
    {
        private EntityControl control;
        public MeetingTempDAL()
        {
            control = EntityControl.CreateEntityControl("Model");
        }
        public void add(Model.MeetingTemp MeetingTemp)
        {
            control.AddEntity(MeetingTemp);
        }

        /// <summary>
        /// Tempid is passed as the key, so it selects the row to update.
        /// </summary>
        public void update(Model.MeetingTemp MeetingTemp)
        {
            control.UpdateEntity(MeetingTemp, MeetingTemp.Tempid);
        }

        public void delete(int MeetingTempId)
        {
            Model.MeetingTemp MeetingTemp = new Model.MeetingTemp();
            MeetingTemp.Tempid = MeetingTempId;
            control.DeleteEntity(MeetingTemp);
        }

        public int ExecuteNonQuery(string sql)
        {
            return control.ExecuteNonQuery(sql);
        }

        /// <summary>
        /// The string id is matched against the "TempID" column.
        /// </summary>
        public Model.MeetingTemp GetById(string tempId)
        {
            Model.MeetingTemp MeetingTemp = (Model.MeetingTemp)control.GetEntity("Model.MeetingTemp", "TempID", tempId);
            return MeetingTemp;
        }

        public IList GetAll(string where, string orderBy)
        {
            IList list = control.GetEntities("Model.MeetingTemp", where, orderBy);
            return list;
        }

        /// <summary>
        /// The GetEntitiesTop result is cast to MeetingTemp; a null result comes back as null.
        /// </summary>
        public Model.MeetingTemp GetTop(string where, string orderBy)
        {
            Model.MeetingTemp MeetingTemp = (Model.MeetingTemp)control.GetEntitiesTop("Model.MeetingTemp", where, orderBy);
            return MeetingTemp;
        }
    }
}
