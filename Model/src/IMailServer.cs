/*
 * Declares mail server settings: SMTP server, user name, mail address and password as strings,
 * plus two flags.
 */
namespace Model
{
	public interface IMailServer
	{
		int Id { get; set; }
		
		string SmtpServer { get; set; }
		
		string UserName { get; set; }
		
		string MailAddress { get; set; }
		
		string Password { get; set; }
		
		 bool IsDeleted {get; set;}
		
		 bool IsChanged {get; set;}
	}
}
