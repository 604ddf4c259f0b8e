/*
 * A read-write record that pairs a string Roomid with a string Nodename, plus an Id and two flags.
 */
namespace Model
{  
	public interface ICongauth 
	{
	    int Id { get; set; }
	    string Roomid { get; set; }
	    string Nodename { get; set; }
	    bool IsDeleted { get; set; } 
	    bool IsChanged { get; set; } 
	}
}
