/*
 * Declares a vote result item: item and vote ids, item name, integer count, and color text.
 */
namespace Model
{
	public interface IResultTbl
	{
		int Itemid { get; set; }
		
		int VoteId { get; set; }
		
		string ItemName { get; set; }
		
		int Itemcount { get; set; }
		
		string Color { get; set; }
		
		 bool IsDeleted {get; set;}
		
		 bool IsChanged {get; set;}
	}
}
