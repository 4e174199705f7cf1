/*
 * Opens and closes a session with the native XL API. Zaloguj fills a login info object from the
 * credentials held by the base builder and calls XLLogin, which writes the session handle into
 * _Sesja. Wyloguj passes that handle to XLLogout and then clears the state. Both first attach the
 * current thread through AttachThreadToClarion.
 */
using System;
using cdn_api;
using ApiBuilder;
using ApiBuilder.Builders;
using ApiNORBEZA;
using ApiBuilder.Results;
using System.Runtime.InteropServices;

namespace XLApiBuilder
{
	public class Logowanie_20231 : BaseLogowanieBuilder
	{
		public const int _APIWersja = 20231;
		private XLLoginInfo_20231 _loginService = null;
		private bool _isLoggedIn = false;
		public int _Sesja = 0;
		private object[] _Module = null;
		public string _ConnString = "";

		public override object Sesja
		{
			get { return _Sesja; }
		}
		public override object Module
		{
			get { return _Module; }
		}
		public override object APIWersja
		{
			get { return _APIWersja; }
		}
		public override object ConnString
		{
			get { return _ConnString; }
		}

		[DllImport("ClaRUN.dll", EntryPoint = "AttachThreadToClarion", CallingConvention = CallingConvention.Winapi)]
		public static extern void AttachThreadToClarion(int param);

		public Logowanie_20231(ApiDaneDoLogowania dane) : base(dane)
		{
		}

		public override void UtworzNowaSesje()
		{
			Zaloguj();
		}

		public override void Wyloguj()
		{
			AttachThreadToClarion(1);
			// Logging out without a successful login does nothing, though the thread is still
			// attached.
			if (!_isLoggedIn) return;
			int result = cdn_api.cdn_api.XLLogout(_Sesja);
			if (result != 0)
				throw new Exception(String.Format(" Błąd logowania: {0}", result));
			_Sesja = 0;
			_loginService = null;
			_isLoggedIn = false;

		}

		public override void Zaloguj()
        {
			try
			{
				AttachThreadToClarion(1);
				_loginService = new XLLoginInfo_20231();
				_loginService.Wersja = _APIWersja;
				_loginService.ProgramID = "ComarchAPI";
				_loginService.Baza = _DaneDoLogowania._Firma;
				_loginService.OpeIdent = _DaneDoLogowania._Operator;
				_loginService.OpeHaslo = _DaneDoLogowania._Haslo;
				_loginService.Winieta = -1;
				_loginService.TrybWsadowy = 1;
				_loginService.UtworzWlasnaSesje = 1;
				// The key server is only overridden when one was given; otherwise the login info
				// keeps its own value.
				if (_DaneDoLogowania._SerwerKlucza != null && _DaneDoLogowania._SerwerKlucza != "") _loginService.SerwerKlucza = _DaneDoLogowania._SerwerKlucza;

				int result = cdn_api.cdn_api.XLLogin(_loginService, ref _Sesja);
				// The connection string is copied before the result check, so it is set even when
				// login fails and throws.
				_ConnString = _DaneDoLogowania._ConnString;
				if (result != 0)
					throw new Exception(String.Format(" Błąd logowania: {0}\r\n {1}", result, APIInfo.ErrorLogin(result)));

				_isLoggedIn = true;
			}
			catch (Exception e)
			{
				// One specific message from the external component is rethrown with a hint about
				// the missing thread attach; any other exception is rethrown unchanged.
				if (e.Message == "Składnik zewnętrzny zgłosił wyjątek.")
					throw new Exception("Składnik zewnętrzny zgłosił wyjątek(brak AttachThreadToClarion).");
				throw;
			}
		}

	}
}
