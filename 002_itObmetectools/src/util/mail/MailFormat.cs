/*
 * Mail body format choices: none, plain text or HTML.
 */
namespace it.Obmetec.tools.util.mail
{
	public enum MailFormat
	{
		none,
		text,
		html
	}}
