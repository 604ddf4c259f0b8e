/*
 * Declares a service state entry made only of integer id, state, action and reason codes.
 */
namespace Model
{
	public interface ISupervServices
	{
		int Id { get; set; }
		
		int StateFlag { get; set; }
		
		int DoFlag { get; set; }
		
		int ReasonType { get; set; }
		
		 bool IsDeleted {get; set;}
		
		 bool IsChanged {get; set;}
	}
}
