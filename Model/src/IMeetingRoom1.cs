/*
 * Declares the same members as IMeetingRoom with two type differences: Meetingid is a string and
 * EveryOne is a plain int, so neither form can be assigned to the other without conversion.
 */
using System;

namespace Model
{

	public interface IMeetingRoom1
	{
		/// <summary>
		/// String id; IMeetingRoom uses int for this member.
		/// </summary>
		string Meetingid { get; set; }
		
		string MeetingName { get; set; }
		
		string ChairManPwd { get; set; }
		
		string MeetingPwd { get; set; }
		
		string ChairMan { get; set; }
		
		string Members { get; set; }
		
		/// <summary>
		/// Non-nullable here, unlike the Nullable EveryOne in IMeetingRoom.
		/// </summary>
		int EveryOne { get; set; }
		
		Nullable<DateTime> BeginTime { get; set; }
		
		Nullable<DateTime> EndTime { get; set; }
		
		string Title { get; set; }
		
		Nullable<int> Brief { get; set; }
		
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
