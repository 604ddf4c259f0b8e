/*
 * Declares a key and value pair, both strings, with no numeric id.
 */
namespace Model
{
	public interface ISupervSettings
	{
		string KeyName { get; set; }
		
		string Value { get; set; }
		
		 bool IsDeleted {get; set;}
		
		 bool IsChanged {get; set;}
	}
}
