/*
 * A read-write agenda record with an integer Id, text content and two flags.
 */
namespace Model
{  
	public interface IAgenda 
	{
	    int Id { get; set; }
	    /// <summary>
	    /// Meetingid is a nullable int, so an agenda can exist with no meeting set.
	    /// </summary>
	    int? Meetingid { get; set; }
	    string AgendaContent { get; set; }
	    bool IsDeleted { get; set; } 
	    bool IsChanged { get; set; } 
	}
}
