/*
 * A minimal read-write record with an integer Id, a Nodename string and two boolean flags.
 */
namespace Model
{  
	public interface ICongservers 
	{
	    int Id { get; set; }
	    string Nodename { get; set; }
	    bool IsDeleted { get; set; } 
	    bool IsChanged { get; set; } 
	}
}
