namespace it.Obmetec.tools.util.log.configuration
{
	/// <summary>
	/// Interface useful for decouple a logger from its related configuration (if any).
	/// </summary>
	internal interface ILoggerElement
	{
		/// <summary>
		/// Common shape of logger configuration entries: name, on/off switch, file and level.
		/// </summary>
		string Name { get; }
		bool Enabled { get; }
		string Filename { get; }
		string Level { get; }
	}
}
