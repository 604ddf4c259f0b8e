/*
 * Declares a schedule entry for a meeting id with an optional next start, a required stop time,
 * and integer Type, Value and Flag.
 */
using System;

namespace Model
{

	public interface IPeriodicMeeting
	{
		int Id { get; set; }
		
		int Meetingid { get; set; }
		
		Nullable<DateTime> NextStartTime { get; set; }
		
		DateTime StopTime { get; set; }
		
		int Type { get; set; }
		
		int Value { get; set; }
		
		int Flag { get; set; }
		
		 bool IsDeleted {get; set;}
		
		 bool IsChanged {get; set;}
	}
}
