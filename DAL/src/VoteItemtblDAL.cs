/*
 * Adds, updates, deletes and reads Model.VoteItemtbl rows through an EntityControl created for
 * "Model", with Id as the key and "ID" as the lookup column.
 */
using System.Collections;
using System.Collections.Generic;

namespace DAL
{
    public class VoteItemtblDAL
    {
        private EntityControl control;
        public VoteItemtblDAL()
        {
            control = EntityControl.CreateEntityControl("Model");
        }
        public void add(Model.VoteItemtbl VoteItemtbl)
        {
            control.AddEntity(VoteItemtbl);
        }

        public void update(Model.VoteItemtbl VoteItemtbl)
        {
            control.UpdateEntity(VoteItemtbl, VoteItemtbl.Id);
        }

        /// <summary>
        /// Builds a bare VoteItemtbl with only Id set and hands it to DeleteEntity.
        /// </summary>
        public void delete(int Id)
        {
            Model.VoteItemtbl ipPartManage = new Model.VoteItemtbl();
            ipPartManage.Id = Id;
            control.DeleteEntity(ipPartManage);
        }

        /// <summary>
        /// The id stays a string and is matched against the "ID" column.
        /// </summary>
        public Model.VoteItemtbl GetById(string Id)
        {
            Model.VoteItemtbl ipPartManage = (Model.VoteItemtbl)control.GetEntity("Model.VoteItemtbl", "ID", Id);
            return ipPartManage;
        }

        public IList GetAll(string where, string orderBy)
        {
            IList list = control.GetEntities("Model.VoteItemtbl", where, orderBy);
            return list;
        }
    }
}
