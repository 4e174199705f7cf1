/*
 * Loads VAT rates from CDN.Nazwy (entries of type 624 that are not archived) together with any
 * stored pairing. It then fills the fields that only the entry's Naz_Nazwa1 text can supply. That
 * text is split on spaces to build Opis, and for unpaired rates it also gives the ERP value and
 * flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Utilities;
using System.Globalization;
using Utilities.ExtentionsMethods;

namespace Models.StawkaVat
{
    public class StawkaVatXL : StawkaVatBase
    {
        //Pomocnicza dla pobrania danych z bazy sql
        public string ErpWartoscFlagaString { get; set; }


        public override List<StawkaVatBase> PobierzListeSparowanychStawekVat()
        {
            try
            {
                Settings _Settings = Settings.GetInstance();
                string _MssqlBazaDanych = _Settings.MssqlBazaDanych;

                MSSQL.SQLHelper.ConnectionString = _Settings.UtworzConnectionStringDoDB("", 400);

                var queryStb = new StringBuilder();
                // ISNULL turns a missing pairing into EV_ID 0, which the loop below and the save
                // in the base class treat as new. The column aliases match property names.
                queryStb.AppendLine("SELECT Naz_GIDLp as ErpID,ISNULL(EV_ID,0)[EV_ID],Naz_Nazwa1[ErpWartoscFlagaString],EV_ErpStawkaWartosc[ErpStawkaWartosc],Naz_Nazwa[ErpStawkaNazwa]");
                queryStb.AppendLine($",EV_ErpStawkaFlaga[ErpStawkaFlaga],EV_ShopStawkaString[ShopStawkaString],EV_DataModyfikacji[DataModyfikacji],EV_ShopStawkaWartosc[ShopStawkaWartosc]");
                queryStb.AppendLine($"FROM {_MssqlBazaDanych}.CDN.Nazwy");
                queryStb.AppendLine($"left join {_MssqlBazaDanych}.norbeza.CtiECommerceStawkiVatSparowane sparowane on EV_ErpID=Naz_GIDLp");
                queryStb.AppendLine("WHERE Naz_GIDTyp = 624 and Naz_Archiwalny=0");

                List<StawkaVatXL> stawkiVatSparowane = MSSQL.SQLHelper.DoQuery<StawkaVatXL>(queryStb.ToString()).ToList<StawkaVatXL>();

                // With a two-token text "23 20", Opis becomes "23%", and an unpaired rate gets
                // ErpStawkaWartosc 23 and ErpStawkaFlaga 2, because 20/10 is integer division.
                // With three tokens "5 X 15", Opis is "X", the value is 5 and the flag is 1. A
                // null or empty text throws, as does a single token for an unpaired rate; the
                // catch logs and rethrows.
                stawkiVatSparowane.ForEach(stawka =>
                {
                    var bufor = stawka.ErpWartoscFlagaString.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    if (bufor.Count() == 3)
                        stawka.Opis = bufor[1];
                    else
                    {
                        stawka.Opis = bufor[0] + "%";
                    }

                    // Paired rates keep the ERP value and flag stored with the pairing; only
                    // unpaired ones are derived from the text, which must use '.' as the decimal
                    // point.
                    if (stawka.EV_ID == 0)
                    {
                        stawka.ErpStawkaWartosc = decimal.Parse(bufor[0], CultureInfo.InvariantCulture);
                        if (bufor.Count() == 3)
                        {
                            stawka.ErpStawkaFlaga = int.Parse(bufor[2]) / 10;
                        }
                        else
                        {
                            stawka.ErpStawkaFlaga = int.Parse(bufor[1]) / 10;
                        }
                    }
                });

                // A List<StawkaVatXL> cannot be converted to List<StawkaVatBase>, so the items are
                // cast and copied into a new list.
                return new List<StawkaVatBase>(stawkiVatSparowane.Cast<StawkaVatBase>());
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }
    }
}
