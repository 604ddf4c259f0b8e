/*
 * Business layer over CongserversDAL for secondary servers identified by nodename. Besides
 * pass-through CRUD, it checks name uniqueness before an add or update and builds or edits a
 * record from just a name. Both name checks quote the name through EscapeSql before placing it in
 * SQL text.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Model;
using DAL;

namespace BLL
{
    public class CongserversBLL
    {
        CongserversDAL dal;

        public CongserversBLL()
        {
            dal = new CongserversDAL();
        }

        /// <summary>
        /// Doubles each single quote so the value stays one string literal inside '...'; for
        /// example it's becomes it''s. Null stays null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public void add(Congservers Congservers)
        {
            dal.add(Congservers);
        }

        public void update(Congservers Congservers)
        {
            dal.update(Congservers);
        }

        public void delete(int congserversId)
        {
            dal.delete(congserversId);
        }

        public Congservers GetById(string congserversId)
        {
            return dal.GetById(congserversId);
        }

        public IList GetAll(string where, string orderBy)
        {
            return dal.GetAll(where, orderBy);
        }

        public bool CheckSecondaryNameForAdd(string secondaryServerName)
        {
            string where = "nodename = '"+EscapeSql(secondaryServerName)+"'";
            // True only when no row has this nodename, meaning the name is free to add.
            int count = dal.GetAll(where, null).Count;

            if (count == 0) 
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool CheckSecondaryNameForUpdate(string secondaryServerName,int secondaryServerId)
        {
            // Excluding the server's own id lets an update keep its current name: checking server
            // 5 against its present name finds only row 5, which is filtered out, so the result is
            // true.
            string where = "nodename = '" + EscapeSql(secondaryServerName) + "' and id != "+secondaryServerId +" ";
            int count = dal.GetAll(where, null).Count;

            if (count == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public void AddSecondaryServer(string secondaryServerName)
        {
            Congservers congservers = new Congservers();
            congservers.Nodename = secondaryServerName;

            dal.add(congservers);
        }

        public void UpdateSecondaryServer(int serverId, string secondaryServerName)
        {
            Congservers congservers = new Congservers();
            // The stored record is loaded first so fields other than Id and Nodename keep their
            // values when written back.
            congservers= dal.GetById(serverId.ToString());

            congservers.Id = serverId;
            congservers.Nodename = secondaryServerName;

            dal.update(congservers);
        }

    }
}
