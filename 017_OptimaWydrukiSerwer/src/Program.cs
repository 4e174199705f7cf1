using System;

namespace OptimaWydrukiSerwer
{
	class Program
	{
		private static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

		/// <summary>
		/// Directory of the running assembly, not the current working directory, which a service
		/// host may set elsewhere.
		/// </summary>
		private static string basePath = AppDomain.CurrentDomain.BaseDirectory;
	}
}
