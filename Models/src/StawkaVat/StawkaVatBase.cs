/*
 * Holds one pairing between an ERP VAT rate and the shop's rate text, normalises the shop side and
 * writes the pairings to the norbeza.CtiECommerceStawkiVatSparowane table. Subclasses load the
 * list through PobierzListeSparowanychStawekVat. ZapiszListeSparowanychStawekVat then rewrites
 * each item's shop fields in place and upserts it by EV_ID. The database name and the static
 * MSSQL.SQLHelper.ConnectionString come from the Settings singleton, and saving sets that
 * connection string before any statement runs.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Utilities;
using Utilities.ExtentionsMethods;

namespace Models.StawkaVat
{
    public abstract class StawkaVatBase
    {
        /// <summary>
        /// Subclasses load the rates with any stored pairing; the items can be changed and passed
        /// to ZapiszListeSparowanychStawekVat.
        /// </summary>
        public abstract List<StawkaVatBase> PobierzListeSparowanychStawekVat();

        public int ErpID { get; set; }
        /// <summary>
        /// Key of the pairing row. A value of 0 or null means no row exists yet, and saving then
        /// takes the insert branch.
        /// </summary>
        public int? EV_ID { get; set; }
        public decimal? ErpStawkaWartosc { get; set; }
        public int? ErpStawkaFlaga { get; set; }
        public string ShopStawkaString { get; set; }
        /// <summary>
        /// Set by wyznaczenieWartosciStawekSklepu to the parsed percent, to -1 for the ZW marker,
        /// or to null when the text is blank or unparseable.
        /// </summary>
        public decimal? ShopStawkaWartosc { get; set; }
        public DateTime? DataModyfikacji { get; set; }

        public string Opis { get; set; }
        public string ErpStawkaNazwa { get; set; }

        /// <summary>
        /// Metoda wyznacza wartość stawki sklepu przypisanej do stawki erp
        /// </summary>
        private void wyznaczenieWartosciStawekSklepu(List<StawkaVatBase> stawkiVatSparowaneList)
        {
            // Rewrites both shop fields of every item in place, so ShopStawkaString ends in one
            // canonical form. For example, " 8,5% " is trimmed and becomes "8.5". It parses with
            // the invariant culture to 8.5 and is written back with two decimals plus "%"; the
            // decimal separator follows the current culture. Text that is neither ZW nor a number
            // clears both fields.
            stawkiVatSparowaneList.ForEach(stawka =>
            {
                int stawkaZwolnionaPrzedmiotowoZwolnionaId = -1;
                if (string.IsNullOrEmpty(stawka.ShopStawkaString))
                {
                    stawka.ShopStawkaWartosc = null;
                    stawka.ShopStawkaString = null;
                }
                else
                {
                    stawka.ShopStawkaString = stawka.ShopStawkaString.Trim();
                    string _cStawkaSklep = stawka.ShopStawkaString.Replace("%", "").Replace(",", ".");

                    // The check runs after % is removed and commas become dots, so "zw", "ZW." and
                    // "zw," all match and are stored as "ZW" with the value -1.
                    if (_cStawkaSklep.ToUpper() == "ZW" || _cStawkaSklep.ToUpper() == "ZW.")
                    {
                        stawka.ShopStawkaWartosc = stawkaZwolnionaPrzedmiotowoZwolnionaId;
                        stawka.ShopStawkaString = "ZW";
                    }
                    else if (decimal.TryParse(_cStawkaSklep, NumberStyles.Float, CultureInfo.InvariantCulture, out decimal sklepVat))
                    {
                        stawka.ShopStawkaWartosc = sklepVat;
                        stawka.ShopStawkaString = stawka.ShopStawkaWartosc.Value.ToString("0.00") + "%";
                    }
                    else
                    {
                        stawka.ShopStawkaWartosc = null;
                        stawka.ShopStawkaString = null;
                    }
                }
            });
        }

        /// <summary>
        /// Metoda wykonuje update lub insert w tabeli CtiECommerceStawkiVatSparowane
        /// </summary>
        /// <param name="stawkiVatSparowaneList"></param>
        public void ZapiszListeSparowanychStawekVat(List<StawkaVatBase> stawkiVatSparowaneList)
        {
            try
            {
                Settings _Settings = Settings.GetInstance();
                string _MssqlBazaDanych = _Settings.MssqlBazaDanych;

                // Sets the static connection string that the DoExecute calls below run against.
                MSSQL.SQLHelper.ConnectionString = _Settings.UtworzConnectionStringDoDB("", 400);

                // This step must come before the loop, because the parameters below read the
                // rewritten shop fields.
                wyznaczenieWartosciStawekSklepu(stawkiVatSparowaneList);

                foreach (StawkaVatBase stawkaVat in stawkiVatSparowaneList)
                {
                    var parametryUpdate = new
                    {
                        EV_ID = stawkaVat.EV_ID,
                        EV_ErpID = stawkaVat.ErpID,
                        EV_ErpStawkaWartosc = stawkaVat.ErpStawkaWartosc,
                        EV_ErpStawkaFlaga = stawkaVat.ErpStawkaFlaga,
                        EV_ShopStawkaString = stawkaVat.ShopStawkaString,
                        EV_ShopStawkaWartosc = stawkaVat.ShopStawkaWartosc
                    };

                    StringBuilder query = new StringBuilder();
                    // The @EV_ID<>0 guard sends items with EV_ID 0 or null to the insert branch.
                    // An existing row gets only its shop columns and EV_DataModyfikacji updated,
                    // and its ERP columns stay as stored.
                    query.AppendLine($"if exists(select* from {_MssqlBazaDanych}.norbeza.CtiECommerceStawkiVatSparowane where EV_ID=@EV_ID and @EV_ID<>0)");
                    query.AppendLine("begin");
                    query.AppendLine($"update {_MssqlBazaDanych}.norbeza.CtiECommerceStawkiVatSparowane");
                    query.AppendLine($"set EV_ShopStawkaString=@EV_ShopStawkaString,EV_ShopStawkaWartosc=@EV_ShopStawkaWartosc,EV_DataModyfikacji=getdate()");
                    query.AppendLine($"where EV_ID=@EV_ID");
                    query.AppendLine("end");
                    query.AppendLine("else");
                    query.AppendLine("begin");
                    // The insert names no columns, so the six values must follow the table's
                    // column order.
                    query.AppendLine($"insert into {_MssqlBazaDanych}.norbeza.CtiECommerceStawkiVatSparowane VALUES (@EV_ErpID, @EV_ErpStawkaWartosc,@EV_ErpStawkaFlaga,@EV_ShopStawkaString,@EV_ShopStawkaWartosc, getdate())");
                    query.AppendLine("end");

                    MSSQL.SQLHelper.DoExecute(query.ToString(), parametryUpdate);
                }
            }
            catch (Exception ex)
            {
                // Failures are logged, and the bare throw rethrows them with the original stack
                // trace.
                ex.ErrorLog();
                throw;
            }
        }

    }
}
