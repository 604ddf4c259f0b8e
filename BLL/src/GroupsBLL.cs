/*
 * Handles a user's contact groups through GroupsDAL, and each group row carries the ContractUser
 * that owns it. The two name checks return true when no other group of that user has the name, so
 * callers can run one before AddGroup or UpdateGroup. The update check leaves out the group's own
 * id, so keeping the current name still passes.
 */
using System;
using System.Collections;
using Model;
using DAL;

namespace BLL
{
	public class GroupsBLL
    {
		private GroupsDAL dal;
		
		public GroupsBLL()
		{
			this.dal = new GroupsDAL();
		}

		public void add(Groups Group)
		{
			this.dal.add(Group);
		}
		
		public void update(Groups Groups)
		{
			this.dal.update(Groups);
		}
		
		public void delete(int groupId)
		{
			this.dal.delete(groupId);
		}

		public Groups GetById(string groupId)
		{
			return this.dal.GetById(groupId);
		}

        public IList GetAll(string where, string orderBy)
        {
            return this.dal.GetAll(where, orderBy);
        }

        public IList GetByContractUser(string contractUser, string groupName)
        {
            // Filters by owner and by a substring of the name, highest GroupID first; a null
            // groupName gives '%%'.
            return this.dal.GetAll("ContractUser = '" + Escape(contractUser) + "' and GroupName like '%" + Escape(groupName) + "%'", "order by GroupID desc");
        }

        /// <summary>
        /// Returns the highest GroupID of this user (the group just added); a user without groups
        /// makes GetTop return null and this line throw.
        /// </summary>
        public int GetTopGroupID(string userName)
        {
            return this.dal.GetTop("ContractUser = '" + Escape(userName) + "'", "order by GroupID desc").Groupid;
        }

        public void ExecuteSQLDeleteGroup(int groupId)
        {
            dal.ExecuteSQL("delete from Groups where GroupID = " + groupId + " ");
        }

        public bool CheckGroupNameExistForAdd(string groupName, string userName)
        {
            // True means the name is still free for this user; the same name under another user
            // does not count.
            int cnt = this.dal.GetAll("GroupName = '" + Escape(groupName) + "' and ContractUser = '" + Escape(userName) + "'", null).Count;
            if (cnt == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool CheckGroupNameExistForUpdate(string groupName, string userName, int groupId)
        {
            // Example: renaming group 7 to its current name finds only row 7, which "groupId <> 7"
            // excludes, so the count is 0 and the result is true.
            int cnt = this.dal.GetAll("GroupName = '" + Escape(groupName) + "' and ContractUser = '" + Escape(userName) + "' and groupId <> " + groupId, null).Count;
            if (cnt == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public void AddGroup(string groupName, string notes, string userName)
        {
            Groups gp = new Groups();
            gp.GroupName = groupName;
            gp.Notes = notes;
            gp.ContractUser = userName;
            dal.add(gp);
        }

        public void UpdateGroup(int groupId, string groupName, string notes, string userName)
        {
            Groups gp = new Groups();
            // The row is loaded first so that fields other than the three set below keep their
            // stored values; a null result would throw on the next line.
            gp = this.dal.GetById(groupId.ToString());
            gp.GroupName = groupName;
            gp.Notes = notes;
            gp.ContractUser = userName;
            dal.update(gp);
        }

        private static string Escape(string value)
        {
            // Doubles single quotes, e.g. Sales'24 becomes Sales''24; null stays null.
            return value == null ? null : value.Replace("'", "''");
        }
	}
}
