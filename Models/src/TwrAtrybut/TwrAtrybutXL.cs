/*
 * Reads a product's attribute values from the XL database. Values are joined to their attribute
 * classes, and the class name becomes Kod. Rows repeating a Kod are reduced to the first one, and
 * values are returned as stored, with no date conversion. Failures are logged and rethrown.
 */
using MSSQL;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Utilities;
using Utilities.ExtentionsMethods;

namespace Models.TwrAtrybut
{
    public class TwrAtrybutXL : TwrAtrybutBase
    {
        public override List<TwrAtrybutBase> PobierzListeAtrybutowTowaruErp(int twrErpId, List<int> atrErpIdList = null)
        {
            try
            {
                var settings = Settings.GetInstance();
                var bazaECommerce = settings.MssqlBazaDanych;
                SQLHelper.ConnectionString = settings.UtworzConnectionStringDoDB(codePage: 400);

                // The product id is bound as the @Atr_ObiNumer parameter instead of being written
                // into the query text.
                var par = new
                {
                    Atr_ObiNumer = twrErpId,
                };

                StringBuilder strSB = new StringBuilder();
                strSB.AppendLine("select AtK_Nazwa[Kod],Atr_Wartosc[Wartosc],Atr_Id[ErpId],AtK_Typ[ErpTyp],Atr_ObiNumer[TwrErpId]");
                strSB.AppendLine("from " + bazaECommerce + ".cdn.Atrybuty");
                strSB.AppendLine("join " + bazaECommerce + ".cdn.AtrybutyKlasy on AtK_ID=Atr_AtkId");
                strSB.AppendLine("where Atr_ObiTyp=16 and Atr_ObiNumer = @Atr_ObiNumer");
                // A null or empty list selects every attribute class; otherwise class ids are
                // joined into an IN list.
                if (atrErpIdList != null && atrErpIdList.Count > 0)
                {
                    strSB.AppendLine("and Atr_AtkId in (" + string.Join(",", atrErpIdList) + ")");
                }

                var result = SQLHelper.DoQuery<TwrAtrybutXL>(strSB.ToString(), par).ToList();

                List<string> existingKody = new List<string>();
                // The loop removes in place: i stays put after RemoveAt because the next row
                // slides into position i, and only a kept row advances it.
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
