using System;
using CrystalWrapper;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using OptimaWydrukiCommon;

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

		/// <summary>
		/// Runs the one print job the client passes as a JSON argument (quotes as "|:!", spaces as
		/// "?!-") and writes "OK: " and the result path as the last line; on an error it writes the
		/// error and returns 1.
		/// </summary>
		[STAThread]
		static int Main(string[] args)
		{
			try
			{
				var json = string.Join(" ", args).Replace("|:!", "\"").Replace("?!-", " ");
				var ustawienia = new JsonSerializerSettings { FloatParseHandling = FloatParseHandling.Decimal };
				var pola = JObject.Parse(json);
				string wynik;
				if (pola["ReportPath"] != null || pola["Tryb"] != null)
				{
					wynik = WydrukCrystal.Wykonaj(JsonConvert.DeserializeObject<DaneDoWydrukuCrystal>(json, ustawienia)).Item1;
				}
				else
				{
					var dane = JsonConvert.DeserializeObject<DaneDoWydrukuAPI>(json, ustawienia);
					if (dane.System == SystemERP.XL)
						using (var xl = new XlWydrukiAPI(dane))
							wynik = xl.WykonajWydruk();
					else
						using (var optima = new OptimaWydrukiAPI(logger.Info))
							wynik = optima.WykonajWydruk(dane);
				}
				logger.Info("Wydruk: " + wynik);
				Console.WriteLine("OK: " + wynik);
				return 0;
			}
			catch (Exception ex)
			{
				logger.Error(ex);
				Console.WriteLine(ex.Message);
				return 1;
			}
		}
	}
}
