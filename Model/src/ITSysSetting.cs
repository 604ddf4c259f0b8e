/*
 * Declares system settings holding a Vodip string and VodPath string.
 */
namespace Model
{
	public interface ITSysSetting
	{
		int Id { get; set; }
		
		string Vodip { get; set; }
		
		string VodPath { get; set; }
		
		 bool IsDeleted {get; set;}
		
		 bool IsChanged {get; set;}
	}
}
