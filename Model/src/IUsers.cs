/*
 * Declares a user account: login and true names, password, contact fields, user type, rank, and
 * integer limits for meetings, rooms and attendees.
 */
using System;

namespace Model
{

	public interface IUsers
	{
		int Id { get; set; }
		
		string UserName { get; set; }
		
		string TrueName { get; set; }
		
		string UserPwd { get; set; }
		
		/// <summary>
		/// Nullable int, whereas Depthid below is a string; keep the two distinct.
		/// </summary>
		Nullable<int> Departid { get; set; }
		
		string UserMail { get; set; }
		
		string Address { get; set; }
		
		string UserTel { get; set; }
		
		string Mobile { get; set; }
		
		int UserType { get; set; }
		
		string Depthid { get; set; }
		
		string Rank { get; set; }
		
		int AddMeetingPermissions { get; set; }
		
		int UseOrganizationAddressBook { get; set; }
		
		int AmountOfMeetingrooms { get; set; }
		
		int AmountOfAttendee { get; set; }
		
		 bool IsDeleted {get; set;}
		
		 bool IsChanged {get; set;}
	}
}
