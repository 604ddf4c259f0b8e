/*
 * Declares an IP entry whose meeting id is a string, not an int.
 */
namespace Model
{
	public interface IIp
	{
		string Meetingid { get; set; }
		
		string IpMember { get; set; }
		
		int Id { get; set; }
		
		 bool IsDeleted {get; set;}
		
		 bool IsChanged {get; set;}
	}
}
