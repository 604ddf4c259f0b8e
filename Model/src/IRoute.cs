/*
 * Declares a route entry: id, IP string, required add time and integer Flag.
 */
using System;

namespace Model
{

	public interface IRoute
	{
		int Id { get; set; }
		
		string Ip { get; set; }
		
		DateTime AddTime { get; set; }
		
		int Flag { get; set; }
		
		 bool IsDeleted {get; set;}
		
		 bool IsChanged {get; set;}
	}
}
