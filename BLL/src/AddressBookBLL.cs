/*
 * Wraps AddressBookDAL for address book contacts: each instance creates its own DAL, the plain
 * CRUD methods pass straight through, and the contact helpers build entities or SQL filter strings
 * before calling it. UpdateContact reloads the stored row by id and overwrites its fields, so the
 * row must exist before it is called. Every string placed inside a quoted SQL literal first goes
 * through Escape.
 */
using System;
using System.Collections;
using Model;
using DAL;

namespace BLL
{
	public class AddressBookBLL
    {
		private AddressBookDAL dal;
		
		public AddressBookBLL()
		{
			this.dal = new AddressBookDAL();
		}

        public void add(AddressBook AddressBook)
		{
			this.dal.add(AddressBook);
		}
		
		public void update(AddressBook AddressBook)
		{
			this.dal.update(AddressBook);
		}
		
		public void delete(int addressBookId)
		{
			this.dal.delete(addressBookId);
		}

        public AddressBook GetById(string addressBookId)
		{
			return this.dal.GetById(addressBookId);
		}

        public IList GetAll(string where, string orderBy)
        {
            return this.dal.GetAll(where, orderBy);
        }

        public void AddContact(string name, string email, string company, string professionalTitle, string telephone, string mobile, string address, string notes, string contractUser)
        {
            AddressBook ak = new AddressBook();
            ak.Name = name;
            ak.Email = email;            
            ak.Company = company;
            ak.ProfessionalTitle = professionalTitle;
            ak.Telephone = telephone;
            ak.Mobile = mobile;
            ak.Address = address;
            ak.Notes = notes;
            ak.ContractUser = contractUser;
            dal.add(ak);
        }

        public void UpdateContact(int contractId, string name, string email, string company, string professionalTitle, string telephone, string mobile, string address, string notes, string contractUser)
        {
            AddressBook ak = new AddressBook();
            // The stored row is loaded so that properties not set below keep their saved values;
            // if GetById yields null, the next assignment throws NullReferenceException.
            ak = this.dal.GetById(contractId.ToString());
            ak.Id = contractId;
            ak.Name = name;
            ak.Email = email;
            ak.Company = company;
            ak.ProfessionalTitle = professionalTitle;
            ak.Telephone = telephone;
            ak.Mobile = mobile;
            ak.Address = address;
            ak.Notes = notes;
            ak.ContractUser = contractUser;
            dal.update(ak);
        }

        /// <summary>
        /// 获取联系人列表
        /// </summary>
        public IList GetByContractUser(string contractUser, string name)
        {
            // A null name concatenates as an empty string, giving "Name like '%%'", which matches
            // any non-null name; the highest ids come first.
            return this.dal.GetAll("ContractUser = '" + Escape(contractUser) + "' and Name like '%" + Escape(name) + "%'", "order by ID desc");
        }

        public void ExecuteSQLDeleteContact(int Id)
        {
            // Id is an int, so it is embedded without quotes.
            dal.ExecuteSQL("delete from AddressBook where ID = " + Id + " ");
        }

        private static string Escape(string value)
        {
            // Doubling single quotes lets a value sit inside a quoted SQL literal, e.g. O'Brien
            // becomes O''Brien; null stays null.
            return value == null ? null : value.Replace("'", "''");
        }
	}
}
