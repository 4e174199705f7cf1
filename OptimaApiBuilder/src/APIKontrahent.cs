/*
 * Looks up, creates and edits counterparty records held in the session's "CDN.Kontrahenci"
 * collection, and returns their ID and Akronim as a KontrahentResult. The Kontrahent field holds
 * the current record. The lookup helpers, WykreujNowegoKontrahenta and ModyfikujKontrahenta set
 * it, the chained setters write into it, and Zapisz and DodajAdresKontrahenta read it. A create or
 * modify call therefore has to come before any setter or Zapisz. WybierzKnt is separate: it opens
 * a session, finds one record, calls ZapiszSesje and reports what it found.
 */
using ApiBuilder.Builders;
using ApiBuilder.Results;
using System;

namespace OptimaApiBuilder
{
    public class APIKontrahent : BaseKontrahentBuilder
    {
        /// <summary>
        /// The current counterparty record. It is null after a failed lookup and is overwritten by
        /// every lookup, including the ones WybierzKnt makes.
        /// </summary>
        private dynamic Kontrahent;
        /// <summary>
        /// The address object of Kontrahent, captured by DodajAdresKontrahenta.
        /// </summary>
        private dynamic Adres;

        public override dynamic _Kontrahent { get => Kontrahent; }
        public override dynamic _Adres { get => Adres; }


        public APIKontrahent(BaseLogowanieBuilder logowanie) : base(logowanie)
        {
        }

        /// <summary>
        /// The collection indexer takes a filter such as "Knt_KntId=42". Any exception, for example
        /// when no row matches, becomes null. The result is also stored in Kontrahent.
        /// </summary>
        private dynamic ZnajdzKontrahentaWgID(int id)
        {
            try
            {
                dynamic colKontrahenci = Sesja.CreateObject("CDN.Kontrahenci", null);
                Kontrahent = colKontrahenci[$"Knt_KntId={id}"];
            }
            catch (Exception)
            {
                Kontrahent = null;
            }
            return Kontrahent;
        }

        private dynamic ZnajdzKontrahentaWgAkronim(string akronim)
        {
            try
            {
                dynamic colKontrahenci = Sesja.CreateObject("CDN.Kontrahenci", null);
                // Single quotes are doubled so the value stays one literal: O'Neil becomes
                // Knt_Kod='O''Neil'.
                Kontrahent = colKontrahenci[$"Knt_Kod='{akronim.Replace("'", "''")}'"];
            }
            catch (Exception)
            {
                Kontrahent = null;
            }
            return Kontrahent;
        }

        /// <summary>
        /// When both kod and id are given, both lookups run and the id result replaces the akronim
        /// result. When neither is given, the record created from TypeBase is the one reported.
        /// </summary>
        private KontrahentResult WybierzKnt(string kod, int? id)
        {
            UtworzNowaSesje();
            dynamic kontrahent = Activator.CreateInstance(TypeBase);

            if (kod != null && kod != "")
                kontrahent = ZnajdzKontrahentaWgAkronim(kod);

            if (id != null && id != 0)
                kontrahent = ZnajdzKontrahentaWgID((int)id);

            // ZapiszSesje runs before the null check, so it is called whether or not a record was
            // found.
            ZapiszSesje();

            // A failed lookup gives null here rather than an empty KontrahentResult.
            if (kontrahent == null)
                return null;

            return new KontrahentResult
            {
                Knt_Id = kontrahent.ID,
                Knt_Kod = kontrahent.Akronim
            };
        }

        public override KontrahentResult WybierzKnt(string kod)
        {
            return WybierzKnt(kod, null);
        }

        public override KontrahentResult WybierzKnt(int? id)
        {
            return WybierzKnt(null, id);
        }

        /// <summary>
        /// Opens a new session and adds a blank record to the collection. Setters then fill that
        /// record, and Zapisz stores it.
        /// </summary>
        public override BaseKontrahentBuilder WykreujNowegoKontrahenta()
        {
            UtworzNowaSesje();
            dynamic colKontrahenci = Sesja.CreateObject("CDN.Kontrahenci", null);
            Kontrahent = colKontrahenci.AddNew(null);
            return this;

        }

        /// <summary>
        /// The ID is read only after ZapiszSesje. Kontrahent must already be set by a create or
        /// modify call.
        /// </summary>
        public override KontrahentResult Zapisz()
        {
            ZapiszSesje();

            return new KontrahentResult()
            {
                Knt_Id = Kontrahent.ID,
                Knt_Kod = Kontrahent.Akronim
            };
        }

        public override BaseKontrahentAdresBuilder DodajAdresKontrahenta()
        {
            Adres = Kontrahent.Adres;
            // The country and the NIP country prefix are kept in step. An address in "Polska" with
            // no prefix gets "PL". An address with no country and an existing "PL" prefix gets
            // "Polska". Any other combination is left as it is.
            if (Adres.Kraj == "Polska" && string.IsNullOrEmpty((string)Kontrahent.NumerNIP.NIPKraj))
                NipKraj("PL");
            else if (Adres.Kraj == "" && Kontrahent.NumerNIP.NIPKraj == "PL")
            {
                Adres.Kraj = "Polska";
            }
            // Address fields are set through the returned KontrahentAdres, which is built around
            // this instance.
            return new KontrahentAdres(this);
        }

        /// <summary>
        /// Unlike WybierzKnt, this does not call UtworzNowaSesje. It uses whatever Sesja already
        /// holds.
        /// </summary>
        public override BaseKontrahentBuilder ModyfikujKontrahenta(string kod)
        {
            // An empty or null akronim throws. Zero or null in the id overload below throws as
            // well.
            if (kod == null || kod == "")
                throw new ArgumentException("Nie podano akronimu kontrahenta.", nameof(kod));

            Kontrahent = ZnajdzKontrahentaWgAkronim(kod);
            return this;
        }

        public override BaseKontrahentBuilder ModyfikujKontrahenta(int? id)
        {
            if (id == null || id == 0)
                throw new ArgumentException("Nie podano identyfikatora kontrahenta.", nameof(id));

            Kontrahent = ZnajdzKontrahentaWgID((int)id);
            return this;
        }

        // budowanie informacji o kontrahencie - wywołania parametrów z klasy abstrakcyjnej BaseKontrahentBuilder

        public override BaseKontrahentBuilder Akronim(string akronim)
        {
            // Most setters skip null and empty strings, so an omitted value leaves the stored
            // field unchanged.
            if (akronim != null && akronim != "")
            {
                Kontrahent.Akronim = akronim;
            }
            return this;
        }

        public override BaseKontrahentBuilder Nazwa1(string nazwa)
        {
            if (nazwa != null && nazwa != "")
            {
                Kontrahent.Nazwa1 = nazwa;
            }
            return this;
        }

        public override BaseKontrahentBuilder Nazwa2(string nazwa)
        {
            // Unlike Nazwa1, an empty string is written here, so it can clear the field. Only null
            // is skipped. Nazwa3 behaves the same way.
            if (nazwa != null)
            {
                Kontrahent.Nazwa2 = nazwa;
            }
            return this;
        }

        public override BaseKontrahentBuilder Nazwa3(string nazwa)
        {
            if (nazwa != null)
            {
                Kontrahent.Nazwa3 = nazwa;
            }
            return this;
        }

        public override BaseKontrahentBuilder Nip(string nip)
        {
            if (nip != null && nip != "")
            {
                Kontrahent.Nip = nip;
            }
            return this;
        }

        public override BaseKontrahentBuilder NipKraj(string nipKraj)
        {
            if (nipKraj != null && nipKraj != "")
            {
                // The prefix goes into the NumerNIP sub-object, not into the Nip field set above.
                Kontrahent.NumerNIP.NIPKraj = nipKraj;
            }
            return this;
        }

        public override BaseKontrahentBuilder Telefon(string telefon)
        {
            if (telefon != null && telefon != "")
            {
                Kontrahent.Telefon = telefon;
            }
            return this;
        }

        public override BaseKontrahentBuilder Email(string email)
        {
            if (email != null && email != "")
            {
                Kontrahent.Email = email;
            }
            return this;
        }

        public override BaseKontrahentBuilder DokLiczonyOdBrutto(bool? czyBrutto)
        {
            if (czyBrutto == null)
                return this;

            // true becomes 1 and false becomes 0. Null leaves Algorytm unchanged. PodatnikVat maps
            // its flag the same way.
            Kontrahent.Algorytm = czyBrutto == true ? 1 : 0;
            return this;
        }

        public override BaseKontrahentBuilder Export(int? export)
        {
            if (export == null)
                return this;

            Kontrahent.Export = (int)export;
            return this;
        }

        public override BaseKontrahentBuilder Status(int? status)
        {
            if(status == null)
                return this;

            // The status is stored in the Finalny property.
            Kontrahent.Finalny = (int)status;
            return this;
        }

        public override BaseKontrahentBuilder PodatnikVat(bool? vatCzynny)
        {
            if (vatCzynny == null)
                return this;

            Kontrahent.PodatekVAT = vatCzynny == true ? 1 : 0;
            return this;
        }

        public override BaseKontrahentBuilder FormaPlatnosci(int? id)
        {
            // Zero is treated like null, so payment form ID 0 can never be assigned.
            if (id == null || id == 0)
                return this;
            
            Kontrahent.FPlID = (int)id;
            return this;
        }

        public override BaseKontrahentBuilder FormaPlatnosci(string nazwa)
        {
            if (nazwa == null || nazwa == "")
                return this;

            dynamic colFormyPlatnosci = Sesja.CreateObject("CDN.FormyPlatnosci", null);
            // The record receives the payment-form object found by name, with quotes doubled as in
            // the akronim lookup, not a numeric ID.
            Kontrahent.FormaPlatnosci = colFormyPlatnosci[$"FPl_Nazwa='{nazwa.Replace("'", "''")}'"];

            return this;
        }

        /// <summary>
        /// This setter and the address setters below only return the builder. The address values
        /// they receive are never stored here.
        /// </summary>
        public override BaseKontrahentBuilder WSTO(bool? prm)
        {
            return this;
        }

        public override BaseKontrahentBuilder KodPocztowy(string kodPocztowy)
        {
            return this;
        }

        public override BaseKontrahentBuilder Kraj(string kraj)
        {
            return this;
        }

        public override BaseKontrahentBuilder Miasto(string miasto)
        {
            return this;
        }

        public override BaseKontrahentBuilder Ulica(string ulica)
        {
            return this;
        }

        public override BaseKontrahentBuilder NumerDomu(string numerDomu)
        {
            return this;
        }

        public override BaseKontrahentBuilder NumerLokalu(string numerLokalu)
        {
            return this;
        }

        public override BaseKontrahentBuilder Wojewodztwo(string wojewodztwo)
        {
            return this;
        }

        /// <summary>
        /// These four setters throw NotSupportedException whenever they are called.
        /// </summary>
        public override BaseKontrahentBuilder Opis(string opis)
        {
            throw new NotSupportedException();
        }

        public override BaseKontrahentBuilder Rabat(decimal? rabat)
        {
            throw new NotSupportedException();
        }

        public override BaseKontrahentBuilder CenaDomyslna(int? cenaNumer)
        {
            throw new NotSupportedException();
        }

        public override BaseKontrahentBuilder Ulica2(string ulica2)
        {
            throw new NotSupportedException();
        }
    }
}
