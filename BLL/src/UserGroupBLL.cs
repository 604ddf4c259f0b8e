/*
 * Maintains rows that link a contact (ContractID) to a group (GroupID) through UserGroupDAL. It
 * lists a group's rows and tests whether a pair exists. It adds a pair, and it deletes either one
 * pair or all of a group's rows with raw SQL.
 */
using System.Collections.Generic;
using Model;
using DAL;

namespace BLL
{
	 public class UserGroupBLL
	{
		private UserGroupDAL dal;
		public UserGroupBLL()
		{
			dal = new UserGroupDAL();
		}
		public void add(UserGroup UserGroup)
		{
			dal.add(UserGroup);
		}
		public void update(UserGroup UserGroup)
		{
			dal.update(UserGroup);
		}
		public void delete(int userGroupId)
		{
			dal.delete(userGroupId);
		}
		public UserGroup GetById(string userGroupId)
		{
			return dal.GetById(userGroupId);
		}
		public System.Collections.IList GetAll(string where, string orderBy)
		{
			return dal.GetAll(where, orderBy);
		}
        public System.Collections.IList GetByGroupID(int groupId)
        {
            return dal.GetAll("GroupID = " + groupId + " ", "order by ID desc");
        }
        public bool InGroup(int contactId, int groupId)
        {
            // Returns true when at least one row pairs contactId with groupId, so duplicate rows
            // still give true.
            if(dal.GetAll("GroupID = " + groupId + " and ContractID = " + contactId + " ", "order by ID desc").Count == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        public void ExecuteSQLDeleteUserInGroup(int contactId, int groupId)
        {
            // Removes every row for this pair, including any duplicates.
            dal.ExecuteSQL("delete from UserGroup where ContractID = " + contactId + " and GroupID = " + groupId + " ");
        }
        public void ExecuteSQLDeleteAllUsersInGroup(int groupId)
        {
            dal.ExecuteSQL("delete from UserGroup where GroupID = " + groupId + " ");
        }
        public void AddUserToGroup(int groupId,int contractId)
        {
            // No membership check is made here; calling InGroup first avoids a second row for the
            // same pair.
            Model.UserGroup userGroup = new Model.UserGroup();
            userGroup.Groupid = groupId;
            userGroup.Contractid = contractId;
            dal.add(userGroup);
        }
	}
}
