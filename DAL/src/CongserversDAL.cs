/*
 * Adds, updates, deletes and reads Model.Congservers rows through an EntityControl created for
 * "Model", with Id as the key for updates and deletes.
 */
using System.Collections;
using System.Collections.Generic;

namespace DAL
{
    public class CongserversDAL
    {
        private EntityControl control;
        public CongserversDAL()
        {
            control = EntityControl.CreateEntityControl("Model");
        }
        public void add(Model.Congservers Congservers)
        {
            control.AddEntity(Congservers);
        }

        public void update(Model.Congservers Congservers)
        {
            control.UpdateEntity(Congservers, Congservers.Id);
        }

        /// <summary>
        /// Builds a bare Congservers with only Id set and hands it to DeleteEntity.
        /// </summary>
        public void delete(int congserversId)
        {
            Model.Congservers Congservers = new Model.Congservers();
            Congservers.Id = congserversId;
            control.DeleteEntity(Congservers);
        }

        /// <summary>
        /// The id stays a string and is matched against the "ID" column.
        /// </summary>
        public Model.Congservers GetById(string congserversId)
        {
            Model.Congservers Congservers = (Model.Congservers)control.GetEntity("Model.Congservers", "ID", congserversId);
            return Congservers;
        }

        public IList GetAll(string where, string orderBy)
        {
            IList list = control.GetEntities("Model.Congservers", where, orderBy);
            return list;
        }
    }
}
