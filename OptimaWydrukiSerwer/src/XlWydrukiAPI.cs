/*
 * Runs one print job against the XL system from a DaneDoWydrukuAPI request. The constructor logs
 * in at once, WykonajWydruk passes the request's fields to the overload that prints, and Dispose
 * logs out. Login and logout are tied to construction and disposal, so callers create the object
 * in a using block and print inside it. GetLoginErrorMessage turns login return codes into
 * readable Polish messages.
 */
using System;
using System.Runtime.InteropServices;
using OptimaWydrukiCommon;


namespace OptimaWydrukiSerwer
{
	public partial class XlWydrukiAPI : IDisposable
	{
		private readonly DaneDoWydrukuAPI _dane;

		private bool UseClarion = true;

		public int SessionID = 0;

		/// <summary>
		/// Login runs during construction, before any print call can be made, and Dispose pairs it
		/// with Logout.
		/// </summary>
		public XlWydrukiAPI(DaneDoWydrukuAPI dane)
		{
			_dane = dane;
			Login();
		}

		/// <summary>
		/// Codes without a case, such as 0 or 4, fall through to the generic message that carries
		/// the number, so 4 gives "Nierozpoznany kod błędu 4".
		/// </summary>
		public static string GetLoginErrorMessage(int errorCode)
		{
			switch (errorCode)
			{
				case -9:
				return "operator nie jest podpięty do żadnego centrum";
				case -8:
				return "nie podano nazwy bazy";
				case -7:
				return "baza niezarejestrowana w systemie";
				case -6:
				return "nie podano hasła lub brak operatora";
				case -5:
				return "nieprawidłowe hasło";
				case -4:
				return "konto operatora zablokowane";
				case -3:
				return "nie podano nazwy programu (pole ProgramID)";
				case -2:
				return "błąd otwarcia pliku tekstowego, do którego mają być zapisywane komunikaty. Nie znaleziono ścieżki lub nazwa pliku jest nieprawidłowa.";
				case -1:
				return "podano niepoprawną wersję API";
				case 1:
				return "inicjalizacja nie powiodła się. Standardowe kroki naprawy: " +
					"\r\n- sprawdzanie zmiennych środowiskowych PATH (na samej górze powinna być jedna wersja XL-a), " +
					"\r\n- podpięcie bazy za pomocą menedżera baz jako widoczna dla wszystkich użytkowników oraz za pomocą połączenia SQL (nie NT)," +
					"\r\n- uruchomienie rejestr.bat z uprawnieniami administratora," +
					"\r\n- restart komputera, na którym uruchomiony jest program.";
				case 2:
				return "występuje w przypadku, gdy istnieje już jedna instancja programu i nastąpi ponowne logowanie (z tego samego komputera i na tego samego operatora)";
				case 3:
				return "występuje w przypadku, gdy istnieje już jedna instancja programu i nastąpi ponowne logowanie z innego komputera i na tego samego operatora, ale operator nie posiada prawa do wielokrotnego logowania";
				case 5:
				return "występuje przy pracy terminalowej w przypadku, gdy operator nie ma prawa do wielokrotnego logowania i na pytanie czy usunąć istniejące sesje terminalowe wybrano odpowiedź ‘Nie’.";
				case 61:
				return "błąd zakładania nowej sesji";
			}
			return $"Nierozpoznany kod błędu {errorCode}";
		}

		/// <summary>
		/// Declares a native function exported by ClaRUN.dll that takes a single int.
		/// </summary>
		[DllImport("ClaRUN.dll")]
		public static extern void AttachThreadToClarion(int param);

		public string WykonajWydruk()
		{
			// An empty OutputPath is turned into null, so the overload gets one "no path" value
			// instead of two. A null path stays null.
			if (string.IsNullOrEmpty(_dane.OutputPath))
				_dane.OutputPath = null;

			return WykonajWydruk(_dane.OutputPath, _dane.ZrodloID, _dane.WydrukID, _dane.FormatID, _dane.FiltrAplikacji, _dane.WersjaSystemuXL);
		}


		#region IDisposable

		/// <summary>
		/// Ends the session opened in the constructor.
		/// </summary>
		public void Dispose()
		{
			Logout();
		}

		#endregion


	}
}
