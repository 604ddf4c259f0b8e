/*
 * Declares a group record: integer id, name, notes, contract user text, and two boolean flags.
 */
namespace Model
{
	public interface IGroups
	{
		int Groupid { get; set; }
		
		string GroupName { get; set; }
		
		string Notes { get; set; }
		
		string ContractUser { get; set; }
		
		 bool IsDeleted {get; set;}
		
		 bool IsChanged {get; set;}
	}
}
