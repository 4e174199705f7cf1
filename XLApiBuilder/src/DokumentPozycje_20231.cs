/*
 * Fills one line item of a document being built. The item object is held by the base builder and
 * is either a document element or an order element of the 20231 API. Each setter tests the item's
 * runtime type, writes the matching field for that type and returns the builder so calls can be
 * chained. Most setters ignore null, empty or non-positive input instead of throwing, so an unset
 * value leaves the field as it was. Decimals are stored as text with any comma swapped for a dot,
 * so a culture that writes 12,5 still stores "12.5".
 */
using System;
using System.Collections.Generic;
using cdn_api;
using ApiBuilder;
using ApiBuilder.Builders;
using ApiNORBEZA;

namespace XLApiBuilder
{
	public class DokumentPozycje_20231 : BaseDokumentuPozycjaBuilder
	{
		/// <summary>
		/// Exposes the base builder's _Pozycja as dynamic. The setters below narrow it with is/as
		/// to one of the two element types, while UstawDokPow assigns members on it directly,
		/// resolved at run time.
		/// </summary>
		private dynamic Pozycja
		{
			get { return _Pozycja; }
		}
		public DokumentPozycje_20231(BaseDokumentBuilder DokumentBuilder) : base(DokumentBuilder)
		{
		}

		/// <summary>
		/// Sets the goods by number, unless a goods code was already set. Number and code exclude
		/// each other, so whichever of UstawIdTowaru and UstawKodTowaru runs first wins. Setting a
		/// number also resets Ilosc to "0", so call UstawIlosc afterwards, not before.
		/// </summary>
		public override BaseDokumentuPozycjaBuilder UstawIdTowaru(int? idTowaru)
		{
			if (Pozycja is XLDokumentElemInfo_20231)
			{
				var pozycja = Pozycja as XLDokumentElemInfo_20231;

				if (idTowaru == null || idTowaru <= 0 || pozycja.TowarKod != null) return this;
				pozycja.TwrNumer = (int)idTowaru;
				pozycja.TwrTyp = 16;
				pozycja.Ilosc = "0";
			}
			else if (Pozycja is XLDokumentZamElemInfo_20231)
			{
				var pozycja = Pozycja as XLDokumentZamElemInfo_20231;

				if (idTowaru == null || idTowaru <= 0 || pozycja.Towar != null) return this;
				pozycja.TwrNumer = (int)idTowaru;
				pozycja.TwrTyp = 16;
				pozycja.Ilosc = "0";
			}
			return this;
		}

		/// <summary>
		/// Writes the code only while TwrNumer is still 0, that is, while no number has been set by
		/// UstawIdTowaru; a null or empty code is ignored.
		/// </summary>
		public override BaseDokumentuPozycjaBuilder UstawKodTowaru(string kodTowaru)
		{
			if (Pozycja is XLDokumentElemInfo_20231)
			{
				var pozycja = Pozycja as XLDokumentElemInfo_20231;

				if (kodTowaru != null && kodTowaru != "" && pozycja.TwrNumer == 0)
					pozycja.TowarKod = kodTowaru;
			}
			else if (Pozycja is XLDokumentZamElemInfo_20231)
			{
				var pozycja = Pozycja as XLDokumentZamElemInfo_20231;

				if (kodTowaru != null && kodTowaru != "" && pozycja.TwrNumer == 0)
					pozycja.Towar = kodTowaru;
			}

			return this;
		}

		/// <summary>
		/// Zero and negative quantities are skipped, which keeps the earlier value, for example the
		/// "0" written by UstawIdTowaru.
		/// </summary>
		public override BaseDokumentuPozycjaBuilder UstawIlosc(decimal? ilosc)
		{
			if (ilosc == null || ilosc <= 0)
				return this;

			if (Pozycja is XLDokumentElemInfo_20231)
			{
				var pozycja = Pozycja as XLDokumentElemInfo_20231;
				pozycja.Ilosc = ilosc.ToString().Replace(",", ".");
			}
			else if (Pozycja is XLDokumentZamElemInfo_20231)
			{
				var pozycja = Pozycja as XLDokumentZamElemInfo_20231;
				pozycja.Ilosc = ilosc.ToString().Replace(",", ".");
			}

			return this;
		}

		/// <summary>
		/// Stores a quantity given in the auxiliary unit JM, converted as ilosc * PrzeliczL /
		/// PrzeliczM: 3 with PrzeliczL 10 and PrzeliczM 1 gives "30". Unlike UstawIlosc, negative
		/// quantities pass. Zero or a missing unit returns silently, but a non-positive factor
		/// throws, which also keeps the division away from zero.
		/// </summary>
		public override BaseDokumentuPozycjaBuilder UstawIloscJMZ(decimal? ilosc, string JM, decimal PrzeliczM = 0, decimal PrzeliczL = 0)
		{
			if (ilosc == null || ilosc == 0)
				return this;
			if (JM == null || JM == "")
				return this;

			if (PrzeliczM <= 0 || PrzeliczL <= 0)
				throw new Exception("Nie wskazano przeliczników dla jednostki pomocniczej " + JM + ".");

			if (Pozycja is XLDokumentElemInfo_20231)
			{
				var pozycja = Pozycja as XLDokumentElemInfo_20231;
				pozycja.JmZ = JM;
				ilosc = (ilosc * PrzeliczL) / PrzeliczM;
				pozycja.Ilosc = ilosc.ToString().Replace(",", ".");
			}
			else if (Pozycja is XLDokumentZamElemInfo_20231)
			{
				var pozycja = Pozycja as XLDokumentZamElemInfo_20231;
				pozycja.JmZ = JM;
				ilosc = (ilosc * PrzeliczL) / PrzeliczM;
				pozycja.Ilosc = ilosc.ToString().Replace(",", ".");
			}
			return this;
		}

		public override BaseDokumentuPozycjaBuilder UstawWalute(string value)
		{
			if (value == null || value == "")
				return this;

			if (Pozycja is XLDokumentElemInfo_20231)
			{
				var pozycja = Pozycja as XLDokumentElemInfo_20231;
				pozycja.Waluta = value;
			}
			else if (Pozycja is XLDokumentZamElemInfo_20231)
			{
				var pozycja = Pozycja as XLDokumentZamElemInfo_20231;
				pozycja.Waluta = value;
			}

			return this;
		}

		/// <summary>
		/// Document elements keep the name in TowarNazwa, order elements in Nazwa.
		/// </summary>
		public override BaseDokumentuPozycjaBuilder UstawNazweTowaru(string twrNazwa)
		{
			if (twrNazwa == null || twrNazwa == "")
				return this;

			if (Pozycja is XLDokumentElemInfo_20231)
			{
				var pozycja = Pozycja as XLDokumentElemInfo_20231;
				pozycja.TowarNazwa = twrNazwa;
			}
			else if (Pozycja is XLDokumentZamElemInfo_20231)
			{
				var pozycja = Pozycja as XLDokumentZamElemInfo_20231;
				pozycja.Nazwa = twrNazwa;
			}

			return this;
		}

		/// <summary>
		/// A document element takes the price in Cena, an order element in CenaOferowana; null or
		/// non-positive prices are ignored.
		/// </summary>
		public override BaseDokumentuPozycjaBuilder UstawCene(decimal? cena)
		{
			if (cena == null || cena <= 0) return this;

			if (Pozycja is XLDokumentElemInfo_20231)
			{
				var pozycja = Pozycja as XLDokumentElemInfo_20231;
				pozycja.Cena = cena.ToString().Replace(",", ".");
			}
			else if (Pozycja is XLDokumentZamElemInfo_20231)
			{
				var pozycja = Pozycja as XLDokumentZamElemInfo_20231;
				pozycja.CenaOferowana = cena.ToString().Replace(",", ".");
			}

			return this;
		}

		/// <summary>
		/// Negative values are always ignored, and zero is written only when dopuszczajWartoscZero
		/// is true. The value lands in Wartosc whichever czyBrutto is.
		/// </summary>
		public override BaseDokumentuPozycjaBuilder UstawWartosc(decimal? wartosc, bool czyBrutto = true, bool dopuszczajWartoscZero = false)
		{
			if (wartosc == null || wartosc < 0 || (wartosc == 0 && !dopuszczajWartoscZero))
				return this;

			if (Pozycja is XLDokumentElemInfo_20231)
			{
				XLDokumentElemInfo_20231 pozycja = Pozycja as XLDokumentElemInfo_20231;

				if (czyBrutto)
					pozycja.Wartosc = wartosc.ToString().Replace(",", ".");
				else
					pozycja.Wartosc = wartosc.ToString().Replace(",", ".");
			}
			else if (Pozycja is XLDokumentZamElemInfo_20231)
			{
				XLDokumentZamElemInfo_20231 pozycja = Pozycja as XLDokumentZamElemInfo_20231;

				if (czyBrutto)
					pozycja.Wartosc = wartosc.ToString().Replace(",", ".");
				else
					pozycja.Wartosc = wartosc.ToString().Replace(",", ".");
			}

			return this;
		}

		/// <summary>
		/// The document element holds the discount as an int, so the cast truncates 12.7 to 12,
		/// while the order element keeps the full text "12.7".
		/// </summary>
		public override BaseDokumentuPozycjaBuilder UstawRabat(decimal? rabat)
		{
			if (rabat == null || rabat <= 0)
				return this;
			if (Pozycja is XLDokumentElemInfo_20231)
			{
				XLDokumentElemInfo_20231 pozycja = Pozycja as XLDokumentElemInfo_20231;
				pozycja.Rabat = (int)rabat.Value;
			}
			else if (Pozycja is XLDokumentZamElemInfo_20231)
			{
				XLDokumentZamElemInfo_20231 pozycja = Pozycja as XLDokumentZamElemInfo_20231;
				pozycja.Rabat = rabat.Value.ToString().Replace(",", ".");
			}
			return this;
		}

		/// <summary>
		/// Each element type reads a different argument. Document elements use the numeric rate
		/// stawkaVAT truncated to int. Order elements split the name stawkaVATNazwa on spaces, so
		/// "A 23,00" gives GrupaVAT "A" and StawkaVAT "23.00". A name without a space makes vat[1]
		/// throw IndexOutOfRangeException.
		/// </summary>
		public override BaseDokumentuPozycjaBuilder UstawStawkeVAT(decimal? stawkaVAT, string stawkaVATNazwa = "")
		{
			if (Pozycja is XLDokumentElemInfo_20231)
			{
				if (stawkaVAT == null || stawkaVAT <= 0)
					return this;

				XLDokumentElemInfo_20231 pozycja = Pozycja as XLDokumentElemInfo_20231;
				pozycja.StawkaPod = (int)stawkaVAT.Value;

			}
			else if (Pozycja is XLDokumentZamElemInfo_20231)
			{
				if (String.IsNullOrEmpty(stawkaVATNazwa)) return this;

				XLDokumentZamElemInfo_20231 pozycja = Pozycja as XLDokumentZamElemInfo_20231;
				string[] vat = stawkaVATNazwa.Split(' ');
				pozycja.GrupaVAT = vat[0];
				pozycja.StawkaVAT = vat[1].Replace(",", ".");
			}
			return this;
		}

		public override BaseDokumentuPozycjaBuilder UstawOpis(string opis)
		{
			if (opis == null || opis == "") return this;

			if (Pozycja is XLDokumentElemInfo_20231)
			{
				var pozycja = Pozycja as XLDokumentElemInfo_20231;
				pozycja.Opis = opis;
			}
			else if (Pozycja is XLDokumentZamElemInfo_20231)
			{
				var pozycja = Pozycja as XLDokumentZamElemInfo_20231;
				pozycja.Opis = opis;
			}
			return this;
		}

		/// <summary>
		/// Links the item to a line of another document; all three arguments must be non-null and
		/// non-zero or an exception is thrown. Only dokTyp 960 is handled, by writing the Zam
		/// members through the dynamic item, which throws a binder exception at run time if the
		/// item lacks them. Any other type throws NotImplementedException.
		/// </summary>
		public override BaseDokumentuPozycjaBuilder UstawDokPow(int? dokId, int? dokTyp, int? lp)
		{
			if (dokId == null || dokId == 0)
				throw new Exception(" Błąd nie podano id dokumentu powiązanego.");
			if (dokTyp == null || dokTyp == 0)
				throw new Exception(" Błąd nie podano typu dokumentu powiązanego.");
			if (lp == null || lp == 0)
				throw new Exception(" Błąd nie podano lp dokumentu powiązanego.");

			if (dokTyp == 960)
			{
				Pozycja.ZamNumer = (int)dokId;
				Pozycja.ZamTyp = (int)dokTyp;
				Pozycja.ZamLp = (int)lp;
			}
			else
				throw new NotImplementedException();

			return this;
		}

		public override BaseDokumentuPozycjaBuilder UstawPrecyzjeCeny(int? precyzjaCeny)
		{
			if (precyzjaCeny == null || precyzjaCeny <= 0) return this;

			if (Pozycja is XLDokumentElemInfo_20231)
			{
				var pozycja = Pozycja as XLDokumentElemInfo_20231;
				pozycja.PrecyzjaCeny = (int)precyzjaCeny;
			}
			else if (Pozycja is XLDokumentZamElemInfo_20231)
			{
				var pozycja = Pozycja as XLDokumentZamElemInfo_20231;
				pozycja.PrecyzjaCeny = (int)precyzjaCeny;
			}

			return this;
		}

		public override BaseDokumentuPozycjaBuilder UstawRownanie(int? rownanie)
		{
			if (rownanie == null || rownanie <= 0) return this;
			if (Pozycja is XLDokumentElemInfo_20231)
			{
				var pozycja = Pozycja as XLDokumentElemInfo_20231;
				pozycja.Rownanie = (int)rownanie;
			}
			else if (Pozycja is XLDokumentZamElemInfo_20231)
			{
				var pozycja = Pozycja as XLDokumentZamElemInfo_20231;
				pozycja.Rownanie = (int)rownanie;
			}

			return this;
		}

		/// <summary>
		/// Only document elements receive WartoscOst; on an order element the call changes nothing.
		/// </summary>
		public override BaseDokumentuPozycjaBuilder UstawWartoscOst(int? wartoscOst)
		{
			if (wartoscOst == null || wartoscOst <= 0) return this;

			if (Pozycja is XLDokumentElemInfo_20231)
			{
				var pozycja = Pozycja as XLDokumentElemInfo_20231;
				pozycja.WartoscOst = (int)wartoscOst;
			}

			return this;
		}

		/// <summary>
		/// Sets the quantity to "0" unconditionally, unlike UstawIlosc, which skips zero.
		/// </summary>
		public override BaseDokumentuPozycjaBuilder ZerujIlosc()
		{
			if (Pozycja is XLDokumentElemInfo_20231)
			{
				var pozycja = Pozycja as XLDokumentElemInfo_20231;
				pozycja.Ilosc = "0";
			}
			else if (Pozycja is XLDokumentZamElemInfo_20231)
			{
				var pozycja = Pozycja as XLDokumentZamElemInfo_20231;
				pozycja.Ilosc = "0";
			}

			return this;
		}

		/// <summary>
		/// This setter and the three below leave the item unchanged and only return the builder, so
		/// chained calls still continue.
		/// </summary>
		public override BaseDokumentuPozycjaBuilder WyczyscDostawy(int? dstId)
		{
			return this;
		}

		public override BaseDokumentuPozycjaBuilder UstawCechy(decimal ilosc, List<ElemCecha> listaCech)
		{
			return this;
		}

		public override BaseDokumentuPozycjaBuilder UstawAtrybut(string kod, string wartosc, int? id)
		{
			return this;
		}

		public override BaseDokumentuPozycjaBuilder UstawIloscKW(decimal? wartosc)
		{
			return this;
		}
	}
}
