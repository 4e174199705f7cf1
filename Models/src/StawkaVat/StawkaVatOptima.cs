/*
 * Loads Optima VAT rates from the configuration database and attaches any stored shop pairing to
 * each one. SQLHelper maps each row to a StawkaVatOptima object. For rows with no pairing, the
 * rate and flag are parsed from the raw configuration text. The list is returned as the base type,
 * and failures are logged and rethrown.
 */
using MSSQL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Utilities;
using Utilities.ExtentionsMethods;

namespace Models.StawkaVat
{
    public class StawkaVatOptima : StawkaVatBase
    {
        /// <summary>
        /// Optima VAT flags; Opodatkowana is the ordinary taxed rate.
        /// </summary>
        public enum FlagaStawki
        {
            Opodatkowana = 2
        }

        /// <summary>
        /// Raw Kon_Wartosc text; it is the source of the rate and flag when no pairing row exists.
        /// </summary>
        public string ErpWartoscFlagaString { get; set; }

        public override List<StawkaVatBase> PobierzListeSparowanychStawekVat()
        {
            try
            {
                var settings = Settings.GetInstance();
                var bazaECommerce = settings.MssqlBazaDanych;
                SQLHelper.ConnectionString = settings.UtworzConnectionStringDoDB(codePage: 400);

                StringBuilder strSB = new StringBuilder();
                strSB.AppendLine("SELECT Kon_KonId as ErpID,ISNULL(EV_ID,0)[EV_ID],Kon_Wartosc[ErpWartoscFlagaString],EV_ErpStawkaWartosc[ErpStawkaWartosc]");
                strSB.AppendLine(",EV_ErpStawkaFlaga[ErpStawkaFlaga],EV_ShopStawkaString[ShopStawkaString],EV_DataModyfikacji[DataModyfikacji],EV_ShopStawkaWartosc[ShopStawkaWartosc],Kon_Opis[Opis]");
                strSB.AppendLine("FROM " + settings.MssqlBazaKonfiguracyjna + ".CDN.Konfig");
                // The left join keeps rates that have no pairing row; their EV_ columns come back
                // null, and ISNULL turns EV_ID into 0.
                strSB.AppendLine("left join " + bazaECommerce + ".norbeza.CtiECommerceStawkiVatSparowane sparowane on EV_ErpID=Kon_KonId");
                strSB.AppendLine("WHERE Kon_Numer = 301 AND Kon_Wartosc LIKE '%PL'");//wszystkie stawki, które nie są 0 i 3 to 301 i muszą się dobrze kończyć
                var stawki = SQLHelper.DoQuery<StawkaVatOptima>(strSB.ToString()).ToList();

                stawki
                    .ForEach(stawka =>
                    {
                        // Only unpaired rows are parsed; paired rows keep the rate and flag read
                        // from the pairing table.
                        if (stawka.EV_ID == 0)
                        {
                            // Splits on spaces, so a value such as '8.00 2 PL' gives rate 8.00 and
                            // flag 2; text with fewer than two tokens throws, and the catch logs
                            // and rethrows it.
                            var splitted = stawka.ErpWartoscFlagaString.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                            stawka.ErpStawkaWartosc = decimal.Parse(splitted[0], System.Globalization.CultureInfo.InvariantCulture);
                            stawka.ErpStawkaFlaga = int.Parse(splitted[1]);
                        }
                    });

                return new List<StawkaVatBase>(stawki.Cast<StawkaVatBase>());

            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }
    }
}
