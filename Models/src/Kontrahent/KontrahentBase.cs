/*
 * Abstract contract for contractor (Kontrahent) lookups against an ERP database. Subclasses fetch
 * all contractors, or one by NIP, email or code, map a status to an ERP number, list the
 * contractor types and find an address id.
 */
using System.Collections.Generic;
using MSSQL;
using Utilities.ExtentionsMethods;
using Utilities;

namespace Models.Kontrahent
{  
    public abstract class KontrahentBase
    {
        /// <summary>
        /// Id and Kod are the only fields, so every lookup result carries just these two values.
        /// </summary>
        public int Id { get; set; }
        public string Kod { get; set; }

        public abstract List<KontrahentBase> PobierzListeKontrahentowErp();
        public abstract KontrahentBase PobierzKontrahentaErpNaPodstawieNip(string nip);
        public abstract KontrahentBase PobierzKontrahentaErpNaPodstawieEmail(string email);
        public abstract KontrahentBase PobierzKontrahentaErpNaPodstawieKodu(string kod);
        public abstract List<KontrahentBase> PobierzListeKontrahentowErpNaPodstawieKodu(string kod);
        public abstract int KonwertujNaStatusKontrahentaErp(StatusKontrahentaEnum status);
        public abstract Dictionary<int, string> SlownikTypowKontrahenta();
        public abstract int? PobierzIdAdresuKontrahenta(int kntId, string nazwa, string ulica, string miasto, string kodPocz);        
    }
}
