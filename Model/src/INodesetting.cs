/*
 * Declares node settings as strings (name, level, main server IP and IIS port) plus an integer id.
 */
namespace Model
{
	public interface INodesetting
	{
		string Nodename { get; set; }
		
		string Nodelevel { get; set; }
		
		string Mainserverip { get; set; }
		
		/// <summary>
		/// The port is text, so callers must parse it before numeric use.
		/// </summary>
		string Mainserveriisport { get; set; }
		
		int Id { get; set; }
		
		 bool IsDeleted {get; set;}
		
		 bool IsChanged {get; set;}
	}
}
