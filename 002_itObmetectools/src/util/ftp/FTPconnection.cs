/*
 * Enumerations for FTP: transfer type (ASCII or binary) and connection mode (passive or active).
 */
using System.Web;

namespace it.Obmetec.tools.util.ftp
{
	public enum TrasfType
	{
		ASCII, BIN
	}
	public enum ConnectionMode
	{
		PASV, ACTV
	}
}
