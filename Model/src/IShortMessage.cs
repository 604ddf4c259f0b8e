/*
 * Declares a short message between two users with optional room id, text, required send time and
 * integer Flag.
 */
using System;

namespace Model
{

	public interface IShortMessage
	{
		int Msgid { get; set; }
		
		Nullable<int> Roomid { get; set; }
		
		string FromUser { get; set; }
		
		string ToUser { get; set; }
		
		string Message { get; set; }
		
		DateTime SendTime { get; set; }
		
		int Flag { get; set; }
		
		 bool IsDeleted {get; set;}
		
		 bool IsChanged {get; set;}
	}
}
