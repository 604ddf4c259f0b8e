/*
 * Manages one mail-server record kept under the fixed id 830318, and passes every call through to
 * MailServerDAL. The generic add, update, GetById and delete forward their arguments unchanged.
 * The named helpers build or load that one record from plain strings. CheckMailServer tells a
 * caller which helper fits: AddMailServer inserts a new row, while UpdateMailServer loads the
 * existing row.
 */
using Model;
using DAL;

namespace BLL
{
	 public class MailServerBLL
	{
		private MailServerDAL dal;
		public MailServerBLL()
		{
			dal = new MailServerDAL();
		}
		public void add(MailServer MailServer)
		{
			dal.add(MailServer);
		}
		public void update(MailServer MailServer)
		{
			dal.update(MailServer);
		}
		
		public MailServer GetById(string mailServerId)
		{
			return dal.GetById(mailServerId);
		}

        public MailServer GetMailServer()
        {
            return dal.GetById("830318");
        }
		public void AddMailServer(string mailServerAddress,string mailAddress,string mailUserName,string password)
		{
            Model.MailServer mailServer = new Model.MailServer();
            mailServer.Id = 830318;
            mailServer.SmtpServer = mailServerAddress;
            mailServer.MailAddress = mailAddress;
            mailServer.UserName = mailUserName;
            mailServer.Password = password;
            dal.add(mailServer);
		}

        public void UpdateMailServer(string mailServerAddress, string mailAddress, string mailUserName, string password)
        {
            Model.MailServer mailServer = new Model.MailServer();
            // The row with id 830318 must already exist, because the loaded object replaces the
            // fresh one and is then modified in place. Fields not set below keep their stored
            // values.
            mailServer = dal.GetById("830318");
            mailServer.Id = 830318;
            mailServer.SmtpServer = mailServerAddress;
            mailServer.MailAddress = mailAddress;
            mailServer.UserName = mailUserName;
            mailServer.Password = password;
            dal.update(mailServer);
        }
		public void delete(int mailServerId)
		{
			dal.delete(mailServerId);
		}

        public bool CheckMailServer()
        {
            int count = dal.GetAll("ID = 830318", null).Count;
            if (count == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
	}
}
