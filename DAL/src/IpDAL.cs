/*
 * Stores and reads Model.Ip rows through an EntityControl, using the string Meetingid as the key
 * for update, delete and lookup.
 */
using System.Collections;
using System.Collections.Generic;

namespace DAL
{
    public class IpDAL
    {
        private EntityControl control;
        public IpDAL()
        {
            control = EntityControl.CreateEntityControl("Model");
        }
        public void add(Model.Ip Ip)
        {
            control.AddEntity(Ip);
        }

        public void update(Model.Ip Ip)
        {
            control.UpdateEntity(Ip, Ip.Meetingid);
        }

        /// <summary>
        /// Builds a bare Ip with only Meetingid set and hands it to DeleteEntity.
        /// </summary>
        public void delete(string meetingId)
        {
            Model.Ip Ip = new Model.Ip();
            Ip.Meetingid = meetingId;
            control.DeleteEntity(Ip);
        }

        /// <summary>
        /// Matches on the "Meetingid" column, not on "ID".
        /// </summary>
        public Model.Ip GetById(string meetingId)
        {
            Model.Ip ip = (Model.Ip)control.GetEntity("Model.Ip", "Meetingid", meetingId);
            return ip;
        }

        public IList GetAll(string where, string orderBy)
        {
            IList list = control.GetEntities("Model.Ip", where, orderBy);
            return list;
        }
    }
}
