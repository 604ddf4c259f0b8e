/*
 * Declares a meeting log entry: integer id, string meeting id, user name, optional time and
 * optional Flag.
 */
using System;

namespace Model
{

	public interface IMeetinglog
	{
		int Id { get; set; }
		
		string Meetingid { get; set; }
		
		string Username { get; set; }
		
		Nullable<DateTime> BeTime { get; set; }
		
		Nullable<int> Flag { get; set; }
		
		 bool IsDeleted {get; set;}
		
		 bool IsChanged {get; set;}
	}
}
