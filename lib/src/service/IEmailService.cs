/*
 * Contract for sending one Email or an IList of them. Sending can optionally take a server path
 * for attachments, and optionally go through an explicitly given SMTP server and a combined
 * user-and-password string.
 */
using System.Collections;

using lib.info;

namespace lib.service
{
	/// <summary>
	/// The IList overloads are untyped, so nothing at compile time makes sure the items are Email
	/// objects.
	/// </summary>
	public interface IEmailService
	{
		//--------------------------------------------------------
		void sendEmail(Email a_email);

		//--------------------------------------------------------
		void sendEmails(IList a_list);

		//--------------------------------------------------------
		void sendEmail(Email a_email, string a_attach_server_path);

		//--------------------------------------------------------
		void sendEmails(IList a_list, string a_attach_server_path);

		//--------------------------------------------------------
		void sendEmail(string a_smtp_server, string a_smtp_user_and_pwd, Email a_email, string a_attach_server_path);

		//--------------------------------------------------------
		void sendEmails(string a_smtp_server, string a_smtp_user_and_pwd, IList a_list, string a_attach_server_path);

	}
}
