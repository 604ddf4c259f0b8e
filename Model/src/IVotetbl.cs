/*
 * Declares a vote: name, Multi and Active integers, string meeting id, creation and start times,
 * operator, Sign and a byte Pub.
 */
using System;

namespace Model
{

	public interface IVotetbl
	{
		int Voteid { get; set; }
		
		string Votename { get; set; }
		
		int Multi { get; set; }
		
		int Active { get; set; }
		
		string Meetingid { get; set; }
		
		DateTime DateCreate { get; set; }
		
		DateTime DateStart { get; set; }
		
		/// <summary>
		/// An int, unlike the DateTime DateCreate and DateStart.
		/// </summary>
		int DateEnd { get; set; }
		
		string Operator { get; set; }
		
		int Sign { get; set; }
		
		byte Pub { get; set; }
		
		 bool IsDeleted {get; set;}
		
		 bool IsChanged {get; set;}
	}
}
