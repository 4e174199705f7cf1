/*
 * Runs a print from the native API into a file. UtworzNowyWydruk calls UtworzNowaSesje and creates
 * fresh print info, the chained setters fill it, and Wygeneruj executes it and returns the target
 * path. Clear in the finally block drops the info after every run, successful or not. Each print
 * must therefore start with UtworzNowyWydruk again, and setters called before it throw
 * NullReferenceException.
 */
using System;
using cdn_api;
using ApiBuilder;
using ApiBuilder.Builders;
using ApiNORBEZA;
using ApiBuilder.Results;

namespace XLApiBuilder
{
	public class Wydruk_20231 : BaseWydrukBuilder
	{
		private XLWydrukInfo_20231 Wydruk = null;

		public override object _Wydruk { get { return Wydruk; } }

		public Wydruk_20231(BaseLogowanieBuilder logowanie) : base(logowanie)
		{
		}

		public override BaseWydrukBuilder UtworzNowyWydruk()
		{
			UtworzNowaSesje();
			Clear();
			Wydruk = new XLWydrukInfo_20231();
			Wydruk.Wersja = APIWersja;
			Wydruk.DrukujDoPliku = 1;
			return this;
		}

		public override BaseWydrukBuilder WydrukId(int id)
		{
			Wydruk.Wydruk = id;
			return this;
		}

		public override BaseWydrukBuilder ZrodloId(int id)
		{
			Wydruk.Zrodlo = id;
			return this;
		}

		public override BaseWydrukBuilder FormatId(int id)
		{
			Wydruk.Format = id;
			return this;
		}

		public override BaseWydrukBuilder FiltrSql(string filtrSql)
		{
			Wydruk.FiltrSQL = filtrSql;
			return this;
		}

		public override BaseWydrukBuilder SciezkaDocelowa(string sciezkaDocelowa)
		{
			Wydruk.PlikDocelowy = sciezkaDocelowa;
			return this;
		}

		public override WydrukResult Wygeneruj()
		{
			try
			{
				int result = cdn_api.cdn_api.XLWykonajPodanyWydruk(Wydruk);
				if (result != 0)
				{
					// A non-zero result becomes an exception carrying the API's error text.
					throw new Exception(String.Format(" Błąd wydruku: {0}\r\n {1}", result, APIInfo.Error(87, result)));
				}

				return new WydrukResult
				{
					Sciezka = Wydruk.PlikDocelowy
				};
			}
			catch
			{
				throw;
			}
			finally
			{
				Clear();
			}
		}

		private void Clear()
		{
			Wydruk = null;
		}
	}
}
