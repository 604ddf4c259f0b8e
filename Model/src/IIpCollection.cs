/*
 * Extends ICollection with a settable Ip indexer by int position, Add and Clear.
 */
using System.Collections;

namespace Model
{
	public interface IIpCollection : ICollection 
	{

		Ip this[int index] { set; get; } 
        
	
		void Add(Ip pIp);
	
		void Clear();
	}   
}
