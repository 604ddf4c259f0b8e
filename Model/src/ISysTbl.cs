/*
 * Declares a system entry: integer id, explain text, and an integer Content.
 */
namespace Model
{
	public interface ISysTbl
	{
		int Id { get; set; }
		
		string Explain { get; set; }
		
		int Content { get; set; }
		
		 bool IsDeleted {get; set;}
		
		 bool IsChanged {get; set;}
	}
}
