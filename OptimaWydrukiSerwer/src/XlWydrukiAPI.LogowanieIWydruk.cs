using System;
using System.IO;
using cdn_api;

namespace OptimaWydrukiSerwer
{
	public partial class XlWydrukiAPI
	{
		/// <summary>
		/// Opens a batch-mode API session as the job's operator; a failed login throws its message.
		/// </summary>
		private void Login()
		{
			if (UseClarion)
				AttachThreadToClarion(1);

			var info = new XLLoginInfo_20231
			{
				Wersja = _dane.WersjaSystemuXL,
				ProgramID = _dane.NazwaAplikacjiDlaXL,
				Baza = _dane.API_Firma,
				OpeIdent = _dane.API_User,
				OpeHaslo = _dane.API_Haslo,
				SerwerKlucza = _dane.API_SerwerKlucza,
				TrybWsadowy = 1
			};
			int wynik = cdn_api.cdn_api.XLLogin(info, ref SessionID);
			if (wynik != 0)
				throw new Exception("Błąd logowania do XL: " + GetLoginErrorMessage(wynik));
		}

		private void Logout()
		{
			if (SessionID != 0)
				cdn_api.cdn_api.XLLogout(SessionID);
			SessionID = 0;
		}

		/// <summary>
		/// Prints to a PDF file: the given path, or a new temporary one when it is null.
		/// </summary>
		public string WykonajWydruk(string outputPath, int zrodloId, int wydrukId, int formatId, string filtr, int wersja)
		{
			var info = new XLWydrukInfo_20231
			{
				Wersja = wersja,
				Zrodlo = zrodloId,
				Wydruk = wydrukId,
				Format = formatId,
				FiltrSQL = filtr,
				DrukujDoPliku = 1,
				PlikDocelowy = outputPath ?? Path.GetTempFileName() + ".pdf"
			};
			int wynik = cdn_api.cdn_api.XLWykonajPodanyWydruk(info);
			if (wynik != 0)
			{
				var komunikat = new XLKomunikatInfo_20231 { Wersja = wersja, Funkcja = 87, Blad = wynik };
				cdn_api.cdn_api.XLOpisBledu(komunikat);
				throw new Exception($"Błąd wydruku XL {wynik}: {komunikat.OpisBledu}");
			}
			return info.PlikDocelowy;
		}
	}
}
