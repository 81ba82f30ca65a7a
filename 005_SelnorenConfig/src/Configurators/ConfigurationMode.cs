namespace SelnorenConfig.Configurators
{
	/// <summary>
	/// Configuration mode of modules.
	/// </summary>
	public enum ConfigurationMode
	{
		/// <summary>
		/// No configuration mode.
		/// </summary>
		None = 0,
		/// <summary>
		/// All configuration files (x3).
		/// </summary>
		AllConfigFiles,
		/// <summary>
		/// Configure service (.xml) only.
		/// </summary>
		ServiceOnly,
		/// <summary>
		/// Configure UI and Notification agents (.sconfig).
		/// </summary>
		SelnorenUiAndNotifyAgentOnly
	}
}
