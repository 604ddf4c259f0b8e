/*
 * Declares a program record: optional meeting id and times, user and file names, description, and
 * length and Type as strings.
 */
using System;

namespace Model
{

	public interface IProgram
	{
		int Id { get; set; }
		
		/// <summary>
		/// Nullable here, unlike the int Meetingid in IFiles.
		/// </summary>
		Nullable<int> Meetingid { get; set; }
		
		string UserName { get; set; }
		
		Nullable<DateTime> StartTime { get; set; }
		
		string FileLength { get; set; }
		
		Nullable<DateTime> EndTime { get; set; }
		
		string Description { get; set; }
		
		string FileName { get; set; }
		
		string Type { get; set; }
		
		 bool IsDeleted {get; set;}
		
		 bool IsChanged {get; set;}
	}
}
