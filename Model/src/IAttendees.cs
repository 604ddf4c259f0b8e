/*
 * A read-write attendee record that holds integer Meetingid and Contactid values, the contact's
 * name, email and telephone, two integer codes (AttendeeType and Type) and two boolean flags.
 */
using System;

namespace Model
{  
	public interface IAttendees 
	{
	    int Id { get; set; }
	    int Meetingid { get; set; }
	    int Contactid { get; set; }
	    string Name { get; set; }
	    string Email { get; set; }
	    string Telephone { get; set; }
	    int AttendeeType { get; set; }
	    int Type { get; set; }
	    bool IsDeleted { get; set; } 
	    bool IsChanged { get; set; } 
	}
}
