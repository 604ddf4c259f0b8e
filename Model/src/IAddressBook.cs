/*
 * Declares the read-write shape of an address book entry: an integer Id, eight string fields such
 * as Name, Email and Address, and two boolean flags.
 */
namespace Model
{  
	public interface IAddressBook 
	{
	    int Id { get; set; }
	    string Name { get; set; }
	    string Email { get; set; }
	    string Company { get; set; }
	    string ProfessionalTitle { get; set; }
	    string Telephone { get; set; }
	    string Mobile { get; set; }
	    string Address { get; set; }
	    string Notes { get; set; }
	    string ContractUser { get; set; }
	    bool IsDeleted { get; set; } 
	    bool IsChanged { get; set; } 
	}
}
