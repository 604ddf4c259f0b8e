/*
 * Reads and writes this node's server setting row through NodesettingDAL, and all helper methods
 * here use the fixed id 20070726. GetServerSetting, GetClusterMainServerIP and the two level
 * checks read that row, while ServerSettings creates or overwrites it. Nodelevel "1" counts as the
 * main server, and "2" or "3" as a secondary server.
 */
using System;
using System.Collections;
using Model;
using DAL;

namespace BLL
{
	public class NodesettingBLL
    {
		private NodesettingDAL dal;
		
		public NodesettingBLL()
		{
			this.dal = new NodesettingDAL();
		}

        public void add(Nodesetting Nodesetting)
		{
			this.dal.add(Nodesetting);
		}
		
		public void update(Nodesetting Nodesetting)
		{
			this.dal.update(Nodesetting);
		}
		
		public void delete(int nodesettingId)
		{
			this.dal.delete(nodesettingId);
		}

        public Nodesetting GetById(string nodesettingId)
        {
            return this.dal.GetById(nodesettingId);
        }

        public Nodesetting GetServerSetting()
        {
            return this.dal.GetById("20070726");
        }

        public IList GetAll(string where, string orderBy)
        {
            return this.dal.GetAll(where, orderBy);
        }

        public string GetClusterMainServerIP()
        {
            // Mainserverip is read straight from the result, so a missing row throws
            // NullReferenceException.
            return this.dal.GetById("20070726").Mainserverip;
        }

        public bool CheckIfMainServer()
        {
            if (this.dal.GetById("20070726").Nodelevel == "1")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool CheckIfSecondaryServer()
        {
            // When the level is not "2", the row is fetched a second time for the "3" test.
            if (this.dal.GetById("20070726").Nodelevel == "2" || this.dal.GetById("20070726").Nodelevel == "3")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public void ServerSettings(string serverName, string serverType, string mainServerIp, string port, string virtualPath)
        {
            Nodesetting existing = GetServerSetting();
            // Reusing the loaded object keeps any fields not set below at their stored values.
            Nodesetting setting = existing ?? new Nodesetting();
            // The id is forced to the fixed value so that a new row lands where GetServerSetting
            // reads.
            setting.Id = 20070726;
            setting.Nodename = serverName;
            setting.Nodelevel = serverType;
            setting.Mainserverip = mainServerIp;
            if (String.IsNullOrEmpty(virtualPath))
            {
                setting.Mainserveriisport = port;
            }
            else
            {
                // Example: port "8080" with virtualPath "meet" stores "8080/meet", while an empty
                // virtualPath stores just "8080".
                setting.Mainserveriisport = port + "/" + virtualPath;
            }
            
            // The row is updated when it already existed, otherwise it is added.
            if (existing != null)
            {
                this.dal.update(setting);
            }
            else
            {
                this.dal.add(setting);
            }            
        }
	}
}
