/*
 * Declares a service management log entry: integer operation, reason and success codes, a required
 * time, and a note.
 */
using System;

namespace Model
{

	public interface IServicesManageLog
	{
		int Id { get; set; }
		
		int OperationType { get; set; }
		
		int ReasonType { get; set; }
		
		DateTime DoTime { get; set; }
		
		string Note { get; set; }
		
		int SuccessFlag { get; set; }
		
		 bool IsDeleted {get; set;}
		
		 bool IsChanged {get; set;}
	}
}
