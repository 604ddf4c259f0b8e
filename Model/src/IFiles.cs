/*
 * Declares a file record: ids, user and file names, length kept as text, optional upload time, and
 * two boolean flags.
 */
using System;

namespace Model
{

	public interface IFiles
	{
		int Id { get; set; }
		
		int Meetingid { get; set; }
		
		string UserName { get; set; }
		
		string FileName { get; set; }
		
		string FileLength { get; set; }
		
		Nullable<DateTime> UploadTime { get; set; }
		
		string FileType { get; set; }
		
		int EveryOne { get; set; }
		
		 bool IsDeleted {get; set;}
		
		 bool IsChanged {get; set;}
	}
}
