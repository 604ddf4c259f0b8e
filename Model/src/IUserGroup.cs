/*
 * Declares a link row pairing a group id with a Contractid.
 */
namespace Model
{
	public interface IUserGroup
	{
		int Id { get; set; }
		
		int Groupid { get; set; }
		
		int Contractid { get; set; }
		
		 bool IsDeleted {get; set;}
		
		 bool IsChanged {get; set;}
	}
}
