/*
 * Has the same shape as IAttendees, except that it is linked by Templateid instead of Meetingid
 * and has no Type property.
 */
namespace Model
{  
	public interface IAttendeesTemplate 
	{
	    int Id { get; set; }
	    int Templateid { get; set; }
	    int Contactid { get; set; }
	    string Name { get; set; }
	    string Email { get; set; }
	    string Telephone { get; set; }
	    int AttendeeType { get; set; }
	    bool IsDeleted { get; set; } 
	    bool IsChanged { get; set; } 
	}
}
