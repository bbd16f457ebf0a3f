namespace it.Obmetec.tools.util.log.configuration
{
	/// <summary>
	/// Specifies the StackStraceStyle for all loggers.
	/// The default value is: StackStraceStyle.cs .
	/// </summary>
	public enum StackStraceStyle
	{
		/// <summary>
		/// Message's stack-strace is prompted in c# style.
		/// </summary>
		cs,
		/// <summary>
		/// Message's stack-strace is prompted in vb style.
		/// </summary>
		vb
	}

	/// <summary>
	/// Hosting environment recorded in the configuration and shown in the startup log line.
	/// </summary>
	public enum HostingEnvironment
	{
		DEV,
		PROD,
		NONE,
		ASP,
		ASP_TXT,
	}

}
