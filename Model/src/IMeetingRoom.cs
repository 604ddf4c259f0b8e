/*
 * Declares the full set of meeting room settings: names, six password strings, chairman and
 * members, optional begin and end times, media counts and configuration, department and type text,
 * and the IsDeleted and IsChanged flags. Many integer members are Nullable, so readers must handle
 * a missing value.
 */
using System;

namespace Model
{

	public interface IMeetingRoom
	{
		/// <summary>
		/// Integer here, while IMeetingRoom1 declares Meetingid as a string.
		/// </summary>
		int Meetingid { get; set; }
		
		string MeetingName { get; set; }
		
		string ChairManPwd { get; set; }
		
		string MeetingPwd { get; set; }
		
		string ChairMan { get; set; }
		
		/// <summary>
		/// A single string rather than a list of members.
		/// </summary>
		string Members { get; set; }
		
		Nullable<int> EveryOne { get; set; }
		
		Nullable<DateTime> BeginTime { get; set; }
		
		Nullable<DateTime> EndTime { get; set; }
		
		string Title { get; set; }
		
		Nullable<int> Brief { get; set; }
		
		/// <summary>
		/// Also a single string, like Members.
		/// </summary>
		string FunctionList { get; set; }
		
		Nullable<int> Flag { get; set; }
		
		Nullable<int> Bandwidth { get; set; }
		
		int MeetingMode { get; set; }
		
		int VideoCount { get; set; }
		
		int Audiocfg { get; set; }
		
		int Videocfg { get; set; }
		
		int OnlineCount { get; set; }
		
		string ContractUser { get; set; }
		
		int ChangeFlag { get; set; }
		
		string Department { get; set; }
		
		string MeetingType { get; set; }
		
		string Condition { get; set; }
		
		Nullable<int> Control { get; set; }
		
		Nullable<int> Scene { get; set; }
		
		string RoomPwd { get; set; }
		
		string AdminPwd { get; set; }
		
		string VisitorMeetingPwd { get; set; }
		
		string VisitorPwd { get; set; }
		
		 bool IsDeleted {get; set;}
		
		 bool IsChanged {get; set;}
	}
}
