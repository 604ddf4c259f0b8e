/*
 * Declares a function entry: integer id, name, integer Type, and two boolean flags.
 */
using System;

namespace Model
{

	public interface IFunctionList
	{
		int Functionid { get; set; }
		
		string Name { get; set; }
		
		int Type { get; set; }
		
		 bool IsDeleted {get; set;}
		
		 bool IsChanged {get; set;}
	}
}
