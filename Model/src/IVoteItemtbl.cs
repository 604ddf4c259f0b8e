/*
 * Declares a record tying an item id to a required creation time and operator.
 */
using System;

namespace Model
{

	public interface IVoteItemtbl
	{
		int Id { get; set; }
		
		int Itemid { get; set; }
		
		DateTime Datecreate { get; set; }
		
		string Operator { get; set; }
		
		 bool IsDeleted {get; set;}
		
		 bool IsChanged {get; set;}
	}
}
