/*
 * Reads a product's attribute values from the Optima database. Values are joined to their
 * definitions, and Kod is taken from the definition's code or name depending on settings. Rows
 * repeating a Kod are dropped, keeping the first. Format 4 values, stored as integers, are
 * rewritten as yyyy-MM-dd dates.
 */
using MSSQL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Utilities.ExtentionsMethods;
using Utilities;
using System.Data;

namespace Models.TwrAtrybut
{
    public class TwrAtrybutOptima : TwrAtrybutBase
    {
        public override List<TwrAtrybutBase> PobierzListeAtrybutowTowaruErp(int twrErpId, List<int> atrErpIdList = null)
        {
            try
            {
                var settings = Settings.GetInstance();
                var bazaECommerce = settings.MssqlBazaDanych;
                SQLHelper.ConnectionString = settings.UtworzConnectionStringDoDB(codePage: 400);

                var par = new
                {
                    TwA_TwrId = twrErpId,
                };

                StringBuilder strSB = new StringBuilder();
                strSB.AppendLine("select TwA_WartoscTxt[Wartosc],TwA_TwAId[ErpId],DeA_Format[ErpFormat],TwA_TwrId[TwrErpId]");
                // If the setting matches neither option, no Kod column is selected, so Kod stays
                // null on every row and the deduplication below keeps only one row.
                if (settings.PrzesTowNazwaParametruBLZrodlo == PrzesTowNazwaParametruBLZrodloEnum.AtrKod)
                    strSB.AppendLine(",DeA_Kod[Kod]");
                else if (settings.PrzesTowNazwaParametruBLZrodlo == PrzesTowNazwaParametruBLZrodloEnum.AtrNazwa)
                    strSB.AppendLine(",DeA_Nazwa[Kod]");
                strSB.AppendLine("from " + bazaECommerce + ".cdn.TwrAtrybuty");
                strSB.AppendLine("join " + bazaECommerce + ".cdn.DefAtrybuty on DeA_DeAId=TwA_DeAId");
                strSB.AppendLine("where TwA_TwrId = @TwA_TwrId and DeA_Format<>5 --pomijamy atrybuty binarne");
                // A null or empty list means no id filter; otherwise ids are joined into an IN
                // list, e.g. [3,7] gives "in (3,7)".
                if (atrErpIdList != null && atrErpIdList.Count > 0)
                {
                    strSB.AppendLine("and DeA_DeAId in (" + string.Join(",", atrErpIdList) + ")");
                }

                var result = SQLHelper.DoQuery<TwrAtrybutOptima>(strSB.ToString(), par).ToList();

                List<string> existingKody = new List<string>();
                // The index advances only when a row is kept, because RemoveAt shifts the next row
                // into position i; the first row for each Kod wins, in query order.
                for (var i = 0; i < result.Count;)
                {
                    if (existingKody.Exists(x => x == result[i].Kod))
                        result.RemoveAt(i);
                    else
                    {
                        existingKody.Add(result[i].Kod);
                        i++;
                    }
                }

                result
                    .Where(x => x.ErpFormat == 4)
                    .ToList()
                    .ForEach(atr =>
                    {
                        if (!string.IsNullOrEmpty(atr.Wartosc))
                        {
                            // A value that is not an integer or fails date conversion is logged
                            // and left unchanged, so one bad date does not abort the whole list.
                            try
                            {
                                atr.Wartosc = Convert.ToInt32(atr.Wartosc).ClarionToDateTime().ToString("yyyy-MM-dd");
                            }
                            catch (Exception ex)
                            {
                                Logger.GetInstance().Error("PobierzListeAtrybutowTowaruErp - błąd konwersji daty " + atr.Wartosc);
                            }
                        }
                    });

                Logger.GetInstance().Trace($"PobierzListeAtrybutowTowaruErp - pobrano {result.Count}");
                return new List<TwrAtrybutBase>(result.Cast<TwrAtrybutBase>());

            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }
    }
}
