/*
 * A read-write record with Name and Detail text, an integer Parentid, a string Depthid and two
 * flags.
 */
namespace Model
{  
	public interface IDepart 
	{
	    int Id { get; set; }
	    string Name { get; set; }
	    string Detail { get; set; }
	    int Parentid { get; set; }
	    string Depthid { get; set; }
	    bool IsDeleted { get; set; } 
	    bool IsChanged { get; set; } 
	}
}
