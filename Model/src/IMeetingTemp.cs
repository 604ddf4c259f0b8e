/*
 * Declares a stored meeting setup keyed by Tempid, carrying most IMeetingRoom members including
 * all password fields. It lacks Title, Flag, MeetingMode, OnlineCount, ChangeFlag and Condition,
 * and adds an optional AddTime.
 */
using System;

namespace Model
{

	public interface IMeetingTemp
	{
		int Tempid { get; set; }
		
		string MeetingName { get; set; }
		
		string ChairManPwd { get; set; }
		
		string MeetingPwd { get; set; }
		
		string ChairMan { get; set; }
		
		string Members { get; set; }
		
		Nullable<int> EveryOne { get; set; }
		
		Nullable<DateTime> BeginTime { get; set; }
		
		Nullable<DateTime> EndTime { get; set; }
		
		Nullable<int> Brief { get; set; }
		
		string FunctionList { get; set; }
		
		Nullable<int> Bandwidth { get; set; }
		
		int VideoCount { get; set; }
		
		int Audiocfg { get; set; }
		
		int Videocfg { get; set; }
		
		string ContractUser { get; set; }
		
		string Department { get; set; }
		
		string MeetingType { get; set; }
		
		Nullable<int> Control { get; set; }
		
		Nullable<int> Scene { get; set; }
		
		string RoomPwd { get; set; }
		
		string AdminPwd { get; set; }
		
		string VisitorMeetingPwd { get; set; }
		
		string VisitorPwd { get; set; }
		
		/// <summary>
		/// Optional timestamp that only this meeting shape declares.
		/// </summary>
		Nullable<DateTime> AddTime { get; set; }
		
		 bool IsDeleted {get; set;}
		
		 bool IsChanged {get; set;}
	}
}
