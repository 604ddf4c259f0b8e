/*
 * Declares a meeting template keyed by Templateid, sharing many IMeetingRoom members. It carries
 * no password fields, Title, OnlineCount, ChangeFlag or Department, and adds an optional
 * TemplateType.
 */
using System;

namespace Model
{

	public interface IMeetingTemplate
	{
		int Templateid { get; set; }
		
		string MeetingName { get; set; }
		
		string ChairMan { get; set; }
		
		string Members { get; set; }
		
		Nullable<int> EveryOne { get; set; }
		
		Nullable<DateTime> BeginTime { get; set; }
		
		Nullable<DateTime> EndTime { get; set; }
		
		Nullable<int> Brief { get; set; }
		
		string FunctionList { get; set; }
		
		Nullable<int> Flag { get; set; }
		
		Nullable<int> Bandwidth { get; set; }
		
		int MeetingMode { get; set; }
		
		int VideoCount { get; set; }
		
		int Audiocfg { get; set; }
		
		int Videocfg { get; set; }
		
		string ContractUser { get; set; }
		
		string MeetingType { get; set; }
		
		string Condition { get; set; }
		
		Nullable<int> Control { get; set; }
		
		Nullable<int> Scene { get; set; }
		
		/// <summary>
		/// Nullable integer found only in this shape.
		/// </summary>
		Nullable<int> TemplateType { get; set; }
		
		 bool IsDeleted {get; set;}
		
		 bool IsChanged {get; set;}
	}
}
