/*
 * Reads product data from the ERP database through SQL that each method builds at run time, and
 * returns it as TowarBase objects for shop synchronisation. Every query method follows the same
 * steps. It takes the Settings singleton, sets the static SQLHelper.ConnectionString, assembles
 * the SQL in a StringBuilder and runs it with SQLHelper.DoQuery, which fills properties named by
 * the bracketed column aliases. It then writes a trace line with the row count; on any exception
 * it logs through ExceptionExtensions.ErrorLog and rethrows. The norbeza CtiECommerceSynchro*
 * tables link ERP ids to shop ids, and most queries join against them to find paired, unpaired or
 * stale products.
 */
using Models.Zdjecie;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ExceptionExtensions = Utilities.ExtentionsMethods.ExceptionExtensions;
using MSSQL;
using Utilities;

namespace Models.Towar
{
    public class TowarXL : TowarBase
    {
        /// <summary>
        /// Builds a two-level query. The inner derived table t holds one row per product card, with
        /// its description, producer, pairing ids, paired group and shop VAT rate, plus optional
        /// representative-code and dimension columns, and the WHERE filters. The outer level adds
        /// the group's shop id and the representative's pairing, then can restrict the result to a
        /// group subtree. A non-empty filter is wrapped in % for a substring LIKE, so "AB" becomes
        /// "%AB%". An empty filter adds no clause.
        /// </summary>
        public override List<TowarBase> PobierzTowaryAktualizacji(string filtrKoduTowaru = "", string filtrNazwyTowaru = "")
        {
            try
            {
                var openSettings = Settings.GetInstance();
                var mssqlBazaDanych = openSettings.MssqlBazaDanych;
                // SQLHelper.ConnectionString is static, so every method sets it again before its
                // first DoQuery call rather than relying on an earlier call.
                SQLHelper.ConnectionString = openSettings.UtworzConnectionStringDoDB();
                #region tworzenie zapytania
                // Stays 0 when the attribute filter is off, or when no attribute class has the
                // configured name, because FirstOrDefault on an empty int result gives 0.
                int atkId = 0;
                //wylistowanie towarów ze wszystkimi zależnościami
                if (openSettings.TowaryPrzesFiltrAtrybutu && !string.IsNullOrEmpty(openSettings.TowaryPrzesFiltrAtrybutuKod))
                {
                    atkId = SQLHelper.DoQuery<int>(@"select top 1 AtK_ID from " + mssqlBazaDanych + @".cdn.AtrybutyKlasy where AtK_Nazwa=@AtK_Nazwa", new { AtK_Nazwa = openSettings.TowaryPrzesFiltrAtrybutuKod }).FirstOrDefault();
                }
                // Passed whole as the query parameters; each property is referenced in the SQL
                // text as @name, and properties whose clause was not appended are simply not used.
                var parametry = new
                {
                    filtrKoduTowaru = "%" + filtrKoduTowaru + "%",
                    filtrNazwyTowaru = "%" + filtrNazwyTowaru + "%",
                    atrKoduReprezentanta = openSettings.WariantyAtrybutKoduReprezentanta,
                    filtrAtrybutuId = atkId,
                    filtrAtrybutuWartosc = openSettings.TowaryPrzesFiltrAtrybutulWartosc,
                    atrDlugosci = openSettings.PrzesTowAtrDlugosci,
                    atrSzerokosci = openSettings.PrzesTowAtrSzerokosci,
                    atrWysokosci = openSettings.PrzesTowAtrWysokosci
                };

                var stringBuilder = new StringBuilder();
                // The outer select keeps every inner column through t.* and adds the shop id of
                // the paired group from the join appended after the derived table closes.
                stringBuilder.AppendLine(@"select t.*,ESG_ShopID[GrupaShopId]");

                // This condition is repeated for the inner ReprezentantKod column and for the
                // outer joins. The three must stay identical, because these outer columns read
                // from the alias reprezentant and the joins that follow.
                if (openSettings.WariantyWysylajTwrWariantowe && !string.IsNullOrEmpty(openSettings.WariantyAtrybutKoduReprezentanta)) //dodanie kolumn reprezentanta
                {
                    stringBuilder.AppendLine(",reprezentant.Twr_GIDNumer[RepErpId],EST_ShopID[RepShopId]");
                }

                stringBuilder.AppendLine(@"from (");

                // The three producer name parts are joined with no separator and trailing spaces
                // are trimmed. With SQL Server's default null handling, one null part makes the
                // whole name null.
                stringBuilder.AppendLine(@"select Twr_Kod[Kod],Twr_Nazwa[Nazwa],Twr_EAN[EAN],RTRIM(Knt_Nazwa1+''+Knt_Nazwa2+''+Knt_Nazwa3)[ProducentNazwa]");

                stringBuilder.AppendLine(@",Twr_PrdNumer[ProducentErpId],ESP_ShopID[ProducentShopId],Twr_GIDNumer[ErpId],EST_ShopID[ShopId]");
                // Twr_LastModL is turned into a datetime by the norbeza function; the differential
                // filter below compares against the same conversion.
                stringBuilder.AppendLine(@"," + mssqlBazaDanych + @".norbeza.CtiSeconds2Datetime(Twr_LastModL)[DataPrzeslania],TwO_Opis[Opis],Twr_WagaBrutto[Waga]");
                // Takes a group of the product only if that group is paired in the group synchro
                // table. If several paired groups match, TOP 1 without ORDER BY picks one of them
                // in no defined order.
                stringBuilder.AppendLine(@",(select top 1 TwG_GrONumer from " + mssqlBazaDanych + @".cdn.TwrGrupy where TwG_GIDTyp=16 AND TwG_GIDNumer=Twr_GIDNumer and TwG_GrONumer in (select ESG_ErpID from " + mssqlBazaDanych + @".norbeza.CtiECommerceSynchroTwrGrupy))[GrupErpId]");

                // The shop VAT rate is found by matching both the ERP VAT flag and the ERP rate
                // value in the paired-rates table; no match leaves StawkaVat null.
                stringBuilder.AppendLine(@",(select top 1 EV_ShopStawkaWartosc from " + mssqlBazaDanych + @".norbeza.CtiECommerceStawkiVatSparowane where EV_ErpStawkaFlaga=Twr_FlagaVatSpr and EV_ErpStawkaWartosc=Twr_StawkaPodSpr) [StawkaVat]");
                //Przesyłanie wariantów towarów
                if (openSettings.WariantyWysylajTwrWariantowe && !string.IsNullOrEmpty(openSettings.WariantyAtrybutKoduReprezentanta))
                {
                    //odczytanie kodu reprezentanta wariantu
                    stringBuilder.AppendLine(",(select top 1 Atr_Wartosc from " + mssqlBazaDanych + ".cdn.Atrybuty join " + mssqlBazaDanych + ".cdn.AtrybutyKlasy on AtK_ID=Atr_AtkId  where Atr_ObiNumer=Twr_GIDNumer and Atr_OBITyp=16 and Atr_OBILp = 0 and AtK_Nazwa=@atrKoduReprezentanta) [ReprezentantKod]");
                }

                // Dimension columns are added when either the update or the create option is on,
                // each only if its attribute class name is configured. A non-numeric attribute
                // value makes the CAST fail, so the whole query fails and is logged and rethrown.
                if (openSettings.PrzesTowAktualizujWymiary || openSettings.PrzesTowTworzenieWymiary)
                {
                    if (!string.IsNullOrEmpty(openSettings.PrzesTowAtrDlugosci)) stringBuilder.AppendLine(",(select top 1 CAST(Atr_Wartosc AS int) from " + mssqlBazaDanych + ".cdn.Atrybuty join " + mssqlBazaDanych + ".cdn.AtrybutyKlasy on AtK_ID=Atr_AtkId  where Atr_ObiNumer=Twr_GIDNumer and Atr_OBITyp=16 and Atr_OBILp = 0 and AtK_Nazwa=@atrDlugosci) [Dlugosc]");
                    if (!string.IsNullOrEmpty(openSettings.PrzesTowAtrWysokosci)) stringBuilder.AppendLine(",(select top 1 CAST(Atr_Wartosc AS int) from " + mssqlBazaDanych + ".cdn.Atrybuty join " + mssqlBazaDanych + ".cdn.AtrybutyKlasy on AtK_ID=Atr_AtkId  where Atr_ObiNumer=Twr_GIDNumer and Atr_OBITyp=16 and Atr_OBILp = 0 and AtK_Nazwa=@atrWysokosci) [Wysokosc]");
                    if (!string.IsNullOrEmpty(openSettings.PrzesTowAtrSzerokosci)) stringBuilder.AppendLine(",(select top 1 CAST(Atr_Wartosc AS int) from " + mssqlBazaDanych + ".cdn.Atrybuty join " + mssqlBazaDanych + ".cdn.AtrybutyKlasy on AtK_ID=Atr_AtkId  where Atr_ObiNumer=Twr_GIDNumer and Atr_OBITyp=16 and Atr_OBILp = 0 and AtK_Nazwa=@atrSzerokosci) [Szerokosc]");
                }

                // The joins below are all left joins, so products without a description, producer
                // or pairing still appear. An unpaired product comes back with a null ShopId.
                stringBuilder.AppendLine(@"FROM " + mssqlBazaDanych + ".CDN.TwrKarty");
                stringBuilder.AppendLine(@"left join " + mssqlBazaDanych + @".cdn.TwrOpisy on Twr_GIDNumer=TwO_TwrNumer and TwO_Jezyk=0");

                stringBuilder.AppendLine(@"left join " + mssqlBazaDanych + @".cdn.KntKarty on Twr_PrdNumer=Knt_GIDNumer");
                stringBuilder.AppendLine(@"left join " + mssqlBazaDanych + @".norbeza.CtiECommerceSynchroTowary on Twr_GIDNumer=EST_ErpID");
                stringBuilder.AppendLine(@"left join " + mssqlBazaDanych + @".norbeza.CtiECommerceSynchroProducenci on Knt_GIDNumer=ESP_ErpID");


                // Archived cards and cards with a non-positive number are excluded.
                stringBuilder.AppendLine(@"where Twr_Archiwalny = 0 and Twr_GIDNumer>0");

                // In differential mode a product is kept if it was never sent, or if its last
                // modification is later than the recorded send time. The null check and the fixed
                // early fallback in isnull both let never-sent rows through.
                if (openSettings.TowaryAktualizacjaRoznicowa)
                    stringBuilder.AppendLine(@"and (EST_DataPrzeslania is null or isnull(EST_DataPrzeslania,DATETIMEFROMPARTS(2000,1,1,1,1,1,1))<norbeza.CtiSeconds2Datetime(Twr_LastModL))");

                if (!string.IsNullOrEmpty(filtrKoduTowaru))
                    stringBuilder.AppendLine(@"and Twr_Kod like @filtrKoduTowaru");

                if (!string.IsNullOrEmpty(filtrNazwyTowaru))
                    stringBuilder.AppendLine(@"and Twr_Nazwa like @filtrNazwyTowaru");

                // Keeps only products that have an attribute of the class found above. The value
                // test and the closing bracket use Append instead of AppendLine so they land on
                // the same line as the exists clause.
                if (openSettings.TowaryPrzesFiltrAtrybutu && !string.IsNullOrEmpty(openSettings.TowaryPrzesFiltrAtrybutuKod))
                {
                    stringBuilder.AppendLine(@"and exists(select 1 from " + mssqlBazaDanych + ".cdn.Atrybuty where Atr_ObiNumer=Twr_GIDNumer and Atr_OBITyp=16 and Atr_OBILp = 0 and Atr_AtkId=@filtrAtrybutuId");
                    if (openSettings.TowaryPrzesFiltrAtrybutuUwzglWartosc) stringBuilder.Append(" and Atr_Wartosc=@filtrAtrybutuWartosc");
                    stringBuilder.Append(@")");

                }


                // Closes the derived table; from here on, columns are referenced by their aliases
                // from t, such as GrupErpId and ReprezentantKod.
                stringBuilder.AppendLine(@") t");
                stringBuilder.AppendLine(@"left join " + mssqlBazaDanych + @".norbeza.CtiECommerceSynchroTwrGrupy on ESG_ErpID=GrupErpId");
                //łączenie ze sparowanym reprezentantem wariantu
                if (openSettings.WariantyWysylajTwrWariantowe && !string.IsNullOrEmpty(openSettings.WariantyAtrybutKoduReprezentanta))
                {
                    // The representative is the product card whose code equals the variant's
                    // attribute value. Its pairing row then gives RepShopId, and its card number
                    // gives RepErpId.
                    stringBuilder.AppendLine(@"left join " + mssqlBazaDanych + ".cdn.TwrKarty reprezentant on reprezentant.Twr_Kod = ReprezentantKod");
                    stringBuilder.AppendLine(@"left join " + mssqlBazaDanych + @".norbeza.CtiECommerceSynchroTowary on reprezentant.Twr_GIDNumer=EST_ErpID");
                }

                //Przesyłanie tylko towarów z danej grupy
                if (openSettings.TwrGrupyGrupaNadrzednaId > 0 || !openSettings.TwrGrupyUwzgledniajGrupeNadrzedna)
                {
                    var grupaXL = new TwrGrupa.TwrGrupaXL();
                    var listaPotomkow = grupaXL.PobierzListePotomkowGrupyErp(openSettings.TwrGrupyGrupaNadrzednaId);
                    if (openSettings.TwrGrupyUwzgledniajGrupeNadrzedna) listaPotomkow.Add(openSettings.TwrGrupyGrupaNadrzednaId);
                    // This is the first WHERE of the outer query, so it must stay the last clause
                    // appended before execution.
                    stringBuilder.AppendLine(listaPotomkow.Any() ? @"where GrupErpId in (" + string.Join(",", listaPotomkow) + @")" : @"where 0=1");
                }
                // Writes the full SQL text to the console before it runs.
                Console.WriteLine(stringBuilder);
                #endregion
                var lista = SQLHelper.DoQuery<TowarXL>(stringBuilder.ToString(), parametry).ToList();
                
                lista = lista.OrderBy(x => x.RepErpId).ToList(); //dzięki temu najpierw przesyłane są towary na ktorych kliknięto i sprawdzane jest to czy nie trzeba przesłac reprezentanta (bo reprezentant>GitErpId)
                Logger.GetInstance().Trace($"PobierzTowaryAktualizacji - pobrano {lista.Count}");
                // A new List<TowarBase> is built from the mapped TowarXL rows to match the base
                // method's return type.
                return new List<TowarBase>(lista);
            }
            catch (Exception exc)
            {
                // The exception is logged and then rethrown with a bare throw, which keeps the
                // original stack trace for the caller; every method here ends the same way.
                Utilities.ExtentionsMethods.ExceptionExtensions.ErrorLog(exc);
                throw;
            }
        }

        /// <summary>
        /// Returns the ERP numbers of non-archived cards that have a pairing row. The inner join
        /// drops unpaired cards.
        /// </summary>
        public override List<int> PobierzListeTowarowErp()
        {
            try
            {
                var openSettings = Settings.GetInstance();
                var mssqlBazaDanych = openSettings.MssqlBazaDanych;
                SQLHelper.ConnectionString = openSettings.UtworzConnectionStringDoDB();

                var stringBuilder = new StringBuilder();
                stringBuilder.AppendLine(@"select Twr_GIDNumer[ErpId]");

                stringBuilder.AppendLine(@"FROM " + mssqlBazaDanych + ".CDN.TwrKarty");
                stringBuilder.AppendLine(@"join " + mssqlBazaDanych + @".norbeza.CtiECommerceSynchroTowary on Twr_GIDNumer=EST_ErpID");
                stringBuilder.AppendLine(@"where Twr_Archiwalny = 0");
                var lista = SQLHelper.DoQuery<int>(stringBuilder.ToString()).ToList();
                Logger.GetInstance().Trace($"PobierzListeTowarowErp - pobrano {lista.Count}");
                return lista;
            }
            catch (Exception exc)
            {
                Utilities.ExtentionsMethods.ExceptionExtensions.ErrorLog(exc);
                throw;
            }
        }

        /// <summary>
        /// Looks up one non-archived card by its exact code. Twr_Typ 4 is reported as Typ 0 and
        /// other values pass through, so 1 stays 1 and 4 becomes 0. StawkaVat here is the raw ERP
        /// rate, not the paired shop rate used in PobierzTowaryAktualizacji.
        /// </summary>
        public override TowarBase PobierzTowarErpNaPodstawieKodu(string kod)
        {
            try
            {
                var openSettings = Settings.GetInstance();
                var mssqlBazaDanych = openSettings.MssqlBazaDanych;
                var parametry = new { Twr_Kod = kod };
                SQLHelper.ConnectionString = openSettings.UtworzConnectionStringDoDB();
                var stringBuilder = new StringBuilder();
                stringBuilder.AppendLine(@"select Twr_Kod[Kod],Twr_Nazwa[Nazwa],Twr_EAN[EAN],Twr_StawkaPodSpr[StawkaVat]");

                stringBuilder.AppendLine(@",Twr_GIDNumer[ErpId],case when Twr_Typ=4 then 0 else Twr_Typ end[Typ]");

                stringBuilder.AppendLine(@"FROM " + mssqlBazaDanych + @".CDN.TwrKarty");
                stringBuilder.AppendLine(@"where Twr_Archiwalny = 0 and Twr_Kod=@Twr_Kod");
                // FirstOrDefault returns null when no card matches, and that null is returned to
                // the caller.
                var towar = SQLHelper.DoQuery<TowarXL>(stringBuilder.ToString(), parametry).FirstOrDefault();
                // The null-conditional keeps the trace from throwing when no card was found; it
                // then logs an empty code.
                Logger.GetInstance().Trace($"PobierzTowarErpNaPodstawieKodu - pobrano {towar?.Kod}");
                return towar;
            }
            catch (Exception exc)
            {
                Utilities.ExtentionsMethods.ExceptionExtensions.ErrorLog(exc);
                throw;
            }

        }

        /// <summary>
        /// Same shape as the lookup by code, but matched on EAN. If several cards share one EAN,
        /// the first row returned wins in no defined order.
        /// </summary>
        public override TowarBase PobierzTowarErpNaPodstawieEan(string ean)
        {
            try
            {
                var openSettings = Settings.GetInstance();
                var mssqlBazaDanych = openSettings.MssqlBazaDanych;
                var parametry = new { Twr_EAN = ean };
                SQLHelper.ConnectionString = openSettings.UtworzConnectionStringDoDB();
                var stringBuilder = new StringBuilder();
                stringBuilder.AppendLine(@"select Twr_Kod[Kod],Twr_Nazwa[Nazwa],Twr_EAN[EAN],Twr_StawkaPodSpr[StawkaVat]");
                stringBuilder.AppendLine(@",Twr_GIDNumer[ErpId],case when Twr_Typ=4 then 0 else Twr_Typ end[Typ]");
                stringBuilder.AppendLine(@"FROM " + mssqlBazaDanych + @".CDN.TwrKarty");
                stringBuilder.AppendLine(@"where Twr_Archiwalny = 0 and Twr_EAN=@Twr_EAN");
                var towar = SQLHelper.DoQuery<TowarXL>(stringBuilder.ToString(), parametry).FirstOrDefault();
                Logger.GetInstance().Trace($"PobierzTowarErpNaPodstawieEan - pobrano {towar?.Kod}");
                return towar;
            }
            catch (Exception exc)
            {
                Utilities.ExtentionsMethods.ExceptionExtensions.ErrorLog(exc);
                throw;
            }
        }


        /// <summary>
        /// Same shape again, matched on the card number; an archived card is treated as not found.
        /// </summary>
        public override TowarBase PobierzTowarErpNaPodstawieId(int id)
        {
            try
            {
                var openSettings = Settings.GetInstance();
                var mssqlBazaDanych = openSettings.MssqlBazaDanych;
                var parametry = new { Twr_GIDNumer = id };
                SQLHelper.ConnectionString = openSettings.UtworzConnectionStringDoDB();
                var stringBuilder = new StringBuilder();
                stringBuilder.AppendLine(@"select Twr_Kod[Kod],Twr_Nazwa[Nazwa],Twr_EAN[EAN],Twr_StawkaPodSpr[StawkaVat]");
                stringBuilder.AppendLine(@",Twr_GIDNumer[ErpId],case when Twr_Typ=4 then 0 else Twr_Typ end[Typ]");
                
                stringBuilder.AppendLine(@"FROM " + mssqlBazaDanych + @".CDN.TwrKarty");
                stringBuilder.AppendLine(@"where Twr_Archiwalny = 0 and Twr_GIDNumer=@Twr_GIDNumer");
                var towar = SQLHelper.DoQuery<TowarXL>(stringBuilder.ToString(), parametry).FirstOrDefault();
                Logger.GetInstance().Trace($"PobierzTowarErpNaPodstawieId - pobrano {towar?.Kod}");
                return towar;
            }
            catch (Exception exc)
            {
                Utilities.ExtentionsMethods.ExceptionExtensions.ErrorLog(exc);
                throw;
            }
        }

        /// <summary>
        /// Reads the pairing rows. With pelneDane the inner join adds code, name and EAN, and it
        /// also drops pairings whose card no longer exists; without it every pairing row is
        /// returned.
        /// </summary>
        public override List<TowarBase> PobierzSparowaneTowary(bool pelneDane = false)
        {
            try
            {
                var openSettings = Settings.GetInstance();
                var mssqlBazaDanych = openSettings.MssqlBazaDanych;
                SQLHelper.ConnectionString = openSettings.UtworzConnectionStringDoDB();
                
                var stringBuilder = new StringBuilder();

                stringBuilder.AppendLine(@"select EST_ErpID[ErpId],EST_ShopID[ShopId],EST_DataPobrania[EST_DataPobrania]");
                if (pelneDane) stringBuilder.AppendLine(",Twr_Kod[Kod],Twr_Nazwa[Nazwa],Twr_EAN[EAN]");

                stringBuilder.AppendLine(@"from " + mssqlBazaDanych + @".norbeza.CtiECommerceSynchroTowary");
                if (pelneDane) stringBuilder.AppendLine(@"join " + mssqlBazaDanych + @".cdn.TwrKarty on EST_ErpID=Twr_GIDNumer");
                var lista = SQLHelper.DoQuery<TowarXL>(stringBuilder.ToString()).ToList();
                Logger.GetInstance().Trace($"PobierzSparowaneTowary - pobrano {lista.Count}");
                return new List<TowarBase>(lista);
            }
            catch (Exception exc)
            {
                Utilities.ExtentionsMethods.ExceptionExtensions.ErrorLog(exc);
                throw;
            }

        }

        /// <summary>
        /// Returns only the Naz_Nazwa text of each row from the names table for the fixed
        /// Naz_GIDTyp used here, with no ordering.
        /// </summary>
        public override List<string> PobierzJednostkiMiaryErp()
        {
            try
            {
                var openSettings = Settings.GetInstance();
                var mssqlBazaDanych = openSettings.MssqlBazaDanych;
                SQLHelper.ConnectionString = openSettings.UtworzConnectionStringDoDB();
                
                var stringBuilder = new StringBuilder();
                stringBuilder.AppendLine(@"select Naz_Nazwa from " + mssqlBazaDanych + @".cdn.Nazwy where Naz_GIDTyp=144");
                var lista = SQLHelper.DoQuery<string>(stringBuilder.ToString()).ToList();
                Logger.GetInstance().Trace($"PobierzJednostkiMiaryErp - pobrano {lista.Count}");
                return lista;
            }
            catch (Exception exc)
            {
                Utilities.ExtentionsMethods.ExceptionExtensions.ErrorLog(exc);
                throw;
            }
        }

        /// <summary>
        /// Lists the fields a product can be paired on. Six fixed card columns get ids 1 to 6, and
        /// each attribute class assigned to object type 16 gets one row that uses its class id as
        /// Id. The Typ column tells the two kinds apart, so callers must read Id together with Typ.
        /// UNION removes duplicate rows.
        /// </summary>
        public override List<PoleParowaniaTowaru> PobierzListePolDoParowaniaTowarow()
        {
            try
            {
                var openSettings = Settings.GetInstance();
                var mssqlBazaDanych = openSettings.MssqlBazaDanych;
                SQLHelper.ConnectionString = openSettings.UtworzConnectionStringDoDB();
                
                var stringBuilder = new StringBuilder();

                stringBuilder.AppendLine($"select 1[Id],'Nazwa'[NazwaWyswietlana],{(int)TypPolaParowaniaEnum.TwrKartoteka}[Typ],'Twr_Nazwa'[NazwaWBazie]");
                stringBuilder.AppendLine(@"union");
                stringBuilder.AppendLine($"select 2[Id],'Kod'[NazwaWyswietlana],{(int)TypPolaParowaniaEnum.TwrKartoteka}[Typ],'Twr_Kod'[NazwaWBazie]");
                stringBuilder.AppendLine(@"union");
                stringBuilder.AppendLine($"select 3[Id],'EAN'[NazwaWyswietlana],{(int)TypPolaParowaniaEnum.TwrKartoteka}[Typ],'Twr_EAN'[NazwaWBazie]");
                stringBuilder.AppendLine(@"union");
                stringBuilder.AppendLine($"select 4[Id],'Opis'[NazwaWyswietlana],{(int)TypPolaParowaniaEnum.TwrKartoteka}[Typ],'Twr_Opis'[NazwaNazwaWBaziePola]");
                stringBuilder.AppendLine(@"union");
                stringBuilder.AppendLine($"select 5[Id],'Kod u dostawcy'[NazwaNazwaWyswietlana],{(int)TypPolaParowaniaEnum.TwrKartoteka}[Typ],'Twr_KodDostawcy'[NazwaWBazie]");
                stringBuilder.AppendLine(@"union");
                stringBuilder.AppendLine($"select 6[Id],'Numer katalogowy'[NazwaWyswietlana],{(int)TypPolaParowaniaEnum.TwrKartoteka}[Typ],'Twr_NumerKat'[NazwaWBazie]");
                stringBuilder.AppendLine(@"union");
                stringBuilder.AppendLine($"select AtK_ID[Id],'Atrybut: '+AtK_Nazwa[NazwaWyswietlana],{(int)TypPolaParowaniaEnum.Atrybut}[Typ],AtK_Nazwa[NazwaWBazie]");
                stringBuilder.AppendLine(@"from " + mssqlBazaDanych + @".cdn.AtrybutyObiekty");
                stringBuilder.AppendLine(@"join " + mssqlBazaDanych + @".cdn.AtrybutyKlasy on AtK_ID=AtO_AtKId");
                stringBuilder.AppendLine(@"where AtO_GIDTyp=16");
                Console.WriteLine(stringBuilder);
                var lista = SQLHelper.DoQuery<PoleParowaniaTowaru>(stringBuilder.ToString()).ToList();
                Logger.GetInstance().Trace($"PobierzListePolDoParowaniaTowarow - pobrano {lista.Count}");
                return lista;
            }
            catch (Exception exc)
            {
                Utilities.ExtentionsMethods.ExceptionExtensions.ErrorLog(exc);
                throw;
            }

        }

        /// <summary>
        /// Returns unpaired cards with Twr_Typ 1, each with the value of the configured pairing
        /// field exposed as Kod.
        /// </summary>
        public override List<TowarBase> PobierzTowaryDoSparowania()
        {
            try
            {
                var openSettings = Settings.GetInstance();
                var mssqlBazaDanych = openSettings.MssqlBazaDanych;
                SQLHelper.ConnectionString = openSettings.UtworzConnectionStringDoDB();
                
                var stringBuilder = new StringBuilder();

                stringBuilder.AppendLine($@"select Twr_GIDNumer[ErpId]");
                // For a card field, the stored column name is put into the SQL text as is;
                // otherwise Kod is the first value of the attribute whose class id is the
                // configured Id.
                if (openSettings.SerwisPoleErpParowaniaTowarow.Typ == (int)TypPolaParowaniaEnum.TwrKartoteka) stringBuilder.AppendLine($@",{openSettings.SerwisPoleErpParowaniaTowarow.NazwaWBazie}[Kod]");
                else stringBuilder.AppendLine($@",(select top 1 Atr_Wartosc from cdn.Atrybuty where Atr_AtkId={openSettings.SerwisPoleErpParowaniaTowarow.Id} and Atr_ObiNumer=Twr_GIDNumer)[Kod]");
                stringBuilder.AppendLine(@"from " + mssqlBazaDanych + @".cdn.TwrKarty");
                stringBuilder.AppendLine(@"left join " + mssqlBazaDanych + @".norbeza.CtiECommerceSynchroTowary on EST_ErpID=Twr_GIDNumer");
                stringBuilder.AppendLine(@"where EST_ErpID is null and Twr_Typ=1");
                Console.WriteLine(stringBuilder);
                var lista = SQLHelper.DoQuery<TowarXL>(stringBuilder.ToString()).ToList();
                Logger.GetInstance().Trace($"PobierzTowaryDoSparowania - pobrano {lista.Count}");
                return new List<TowarBase>(lista);
            }
            catch (Exception exc)
            {
                Utilities.ExtentionsMethods.ExceptionExtensions.ErrorLog(exc);
                throw;
            }
        }

        /// <summary>
        /// Chooses the products whose images need sending. With folder images, or when differential
        /// image updates are off, it returns every paired product with its code. For attachments in
        /// differential mode, the result depends on attachment data and the image synchro table.
        /// </summary>
        public override List<TowarBase> PobierzTowaryDoAktualizacjiZdjec(List<int> atrIdList = null)
        {
            try
            {
                var openSettings = Settings.GetInstance();
                var mssqlBazaDanych = openSettings.MssqlBazaDanych;
                SQLHelper.ConnectionString = openSettings.UtworzConnectionStringDoDB();
                var stringBuilder = new StringBuilder();
                var typZdjecia = openSettings.KonfZdjeciaZrodlo;

                if (typZdjecia == ZrodloZdjecEnum.Folder || !openSettings.ZdjeciaAktualizacjaRoznicowa)
                {
                    stringBuilder.AppendLine(@"select distinct EST_ErpID [ErpId],EST_ShopID[ShopId],Twr_Kod[Kod]");
                    stringBuilder.AppendLine(@"from " + mssqlBazaDanych + @".norbeza.CtiECommerceSynchroTowary");
                    stringBuilder.AppendLine(@"join " + mssqlBazaDanych + @".cdn.TwrKarty on EST_ErpID=Twr_GIDNumer");
                }
                else if (typZdjecia == ZrodloZdjecEnum.Zalacznik)
                {
                    // Because of the full join, a row may come from only one side. A current
                    // attachment supplies t1, and a synchro entry whose attachment is gone
                    // supplies t2 through ESZ_TwrErpId, so isnull takes whichever side exists.
                    stringBuilder.AppendLine(@"select distinct isnull(t1.EST_ErpID,t2.EST_ErpID) [ErpId],isnull(t1.EST_ShopID,t2.EST_ShopID)[ShopId]");

                    //pobranie towarów dla których zostały znalezione/zmodyfikowane zdjęcia
                    stringBuilder.AppendLine(@"from " + mssqlBazaDanych + @".norbeza.CtiECommerceSynchroTowary t1");
                    // Attachments are linked to the product through object type 16 and limited to
                    // the binary-data type id in the join.
                    stringBuilder.AppendLine(@"left join " + mssqlBazaDanych + @".cdn.DaneObiekty on EST_ErpID=DAO_ObiNumer and DAO_ObiTyp = 16");
                    stringBuilder.AppendLine(@"left join " + mssqlBazaDanych + @".cdn.DaneBinarne on DAB_ID=DAO_DABId and DAB_TypId=326");

                    //lista załączników do wysłania/usunięcia
                    stringBuilder.AppendLine(@"full join " + mssqlBazaDanych + @".norbeza.CtiECommerceSynchroZdjecia on ESZ_ErpID=DAO_DABId");
                    stringBuilder.AppendLine($@"left join {mssqlBazaDanych}.norbeza.CtiECommerceSynchroTowary t2 on t2.EST_ErpID=ESZ_TwrErpId");
                    // The else-if is reached only when differential updates are on, so this
                    // condition always holds here and the WHERE below is always added.
                    if (openSettings.ZdjeciaAktualizacjaRoznicowa)
                    {
                        // The first ten characters of the attachment modification time are read as
                        // seconds and converted to a datetime. A synchro entry with no date gets a
                        // fixed early fallback, so an attachment never recorded always counts as
                        // changed.
                        stringBuilder.AppendLine(@"where ISNULL(ESZ_DataModyfikacji,DATEFROMPARTS (2000,1,1))< " + mssqlBazaDanych + @".norbeza.CtiSeconds2Datetime(CONVERT(int,LEFT(ISNULL(DAB_CzasModyfikacji,2110142436), 10)))");
                        stringBuilder.AppendLine(@"and not(DAO_DABId is null and ESZ_ErpID is null)--pomijanie towarów które nie mają załączników w xl oraz od ostatniej synchronizacji nie zostały one usunięte");
                    }
                }

                Console.WriteLine(stringBuilder);
                var lista = SQLHelper.DoQuery<TowarXL>(stringBuilder.ToString()).ToList();
                Logger.GetInstance().Trace($"PobierzTowaryDoAktualizacjiZdjec - pobrano {lista.Count}");
                return new List<TowarBase>(lista);
            }
            catch (Exception exc)
            {
                Utilities.ExtentionsMethods.ExceptionExtensions.ErrorLog(exc);
                throw;
            }

        }

        /// <summary>
        /// The per-country VAT check is made for Optima only.
        /// </summary>
        public override bool SprawdzCzyIstniejeStawkaVatDlaDanegoKraju(int twrId, string kodKraju)
        {
            // Any call on this type throws NotSupportedException, so callers must not route this
            // check here.
            throw new NotSupportedException();
        }

        /// <summary>
        /// No foreign-language entries are read from XL, so a product goes without translations.
        /// </summary>
        public override List<TwrJezyk> PobierzTlumaczeniaTowaru()
        {
            return new List<TwrJezyk>();
        }

        /// <summary>
        /// Returns the number and code of every card with Twr_Typ 4, archived ones included, mapped
        /// through TowarOptima objects.
        /// </summary>
        public override List<TowarBase> PobierzListeUslugErp()
        {
            try
            {
                var openSettings = Settings.GetInstance();
                var mssqlBazaDanych = openSettings.MssqlBazaDanych;
                SQLHelper.ConnectionString = openSettings.UtworzConnectionStringDoDB();

                var stringBuilder = new StringBuilder();
                stringBuilder.AppendLine(@"select Twr_GIDNumer[ErpId],Twr_Kod[Kod]");
                stringBuilder.AppendLine(@"from " + mssqlBazaDanych + @".cdn.TwrKarty");
                stringBuilder.AppendLine(@"where Twr_Typ=4");
                var lista = SQLHelper.DoQuery<TowarOptima>(stringBuilder.ToString()).ToList();
                Logger.GetInstance().Trace($"PobierzListeUslugErp - pobrano {lista.Count}");
                return new List<TowarBase>(lista);
            }
            catch (Exception exc)
            {
                Utilities.ExtentionsMethods.ExceptionExtensions.ErrorLog(exc);
                throw;
            }
        }


        /// <summary>
        /// Builds an unsaved TowarXL carrying only the two ids; it does not touch the database.
        /// </summary>
        public override TowarBase UtworzObiektTowaru(int erpId, int shopId)
        {
            return new TowarXL()
            {
                ErpId = erpId,
                ShopId = shopId
            };
        }

        public override TowarBase UtworzObiektTowaru()
        {
            return new TowarXL();
        }

        /// <summary>
        /// Returns cards with a positive number that have no pairing row. The parameter object is
        /// always passed, even when the variant column is not added.
        /// </summary>
        public override List<TowarBase> PobierzNiesparowaneTowary()
        {
            try
            {
                var openSettings = Settings.GetInstance();
                var mssqlBazaDanych = openSettings.MssqlBazaDanych;
                var parametry = new { artReprezentantKod = openSettings.WariantyAtrybutKoduReprezentanta };
                SQLHelper.ConnectionString = openSettings.UtworzConnectionStringDoDB();
                
                var stringBuilder = new StringBuilder();
                stringBuilder.AppendLine(@"select Twr_Kod[Kod],Twr_GIDNumer[ErpId]");

                if (openSettings.WariantyWysylajTwrWariantowe && !string.IsNullOrEmpty(openSettings.WariantyAtrybutKoduReprezentanta))
                {
                    //dodatkowo sprawdzenie czy wariant nie ma przypisania do towaru reprezentanta
                    stringBuilder.AppendLine(@",case when isnull(((select top 1 Atr_Wartosc from " + mssqlBazaDanych + ".cdn.Atrybuty join " + mssqlBazaDanych + ".cdn.AtrybutyKlasy on AtK_ID=Atr_AtkId where Atr_ObiNumer=Twr_GIDNumer and Atr_OBITyp=16 and Atr_OBILp = 0 and AtK_Nazwa=@artReprezentantKod)),'')='' then 0 else 1 end [Wariant]");
                }
                stringBuilder.AppendLine(@"from " + mssqlBazaDanych + @".cdn.TwrKarty");
                stringBuilder.AppendLine(@"where Twr_GIDNumer>0 and Twr_GIDNumer not in (select EST_ErpID from " + mssqlBazaDanych + @".norbeza.CtiECommerceSynchroTowary)");
                var lista = SQLHelper.DoQuery<TowarOptima>(stringBuilder.ToString(), parametry).ToList();
                Logger.GetInstance().Trace($"PobierzNiesparowaneTowary - pobrano {lista.Count}");
                return new List<TowarBase>(lista);

            }
            catch (Exception exc)
            {
                Utilities.ExtentionsMethods.ExceptionExtensions.ErrorLog(exc);
                throw;
            }
        }

        /// <summary>
        /// Collects pairing rows to be removed, as the UNION ALL of two sets. The first set holds
        /// pairings whose ERP card no longer exists, so its Kod is null from the left join. The
        /// second holds pairings whose shop id is not in shopIdList. A row in both sets comes back
        /// twice.
        /// </summary>
        public override List<TowarBase> PobierzNieaktualneParowania(List<int> shopIdList)
        {
            try
            {
                var openSettings = Settings.GetInstance();
                var mssqlBazaDanych = openSettings.MssqlBazaDanych;
                SQLHelper.ConnectionString = openSettings.UtworzConnectionStringDoDB();

                var stringBuilder = new StringBuilder();
                stringBuilder.AppendLine(@"select EST_ID[Id],EST_ErpID[ErpId],EST_ShopID[ShopId],Twr_Kod[Kod]");
                stringBuilder.AppendLine(@"FROM " + mssqlBazaDanych + @".norbeza.CtiECommerceSynchroTowary");
                stringBuilder.AppendLine(@"left join " + mssqlBazaDanych + @".cdn.TwrKarty on EST_ErpID=Twr_GIDNumer");
                stringBuilder.AppendLine(@"where Twr_GIDNumer is null");

                stringBuilder.AppendLine("union all");
                stringBuilder.AppendLine(@"select EST_ID[Id],EST_ErpID[ErpId],EST_ShopID[ShopId],''[Kod]");
                stringBuilder.AppendLine(@"FROM " + mssqlBazaDanych + @".norbeza.CtiECommerceSynchroTowary");
                // With an empty shopIdList no WHERE is added, so the second set returns every
                // pairing. A null list makes Any throw, and that exception is logged and rethrown.
                if (shopIdList.Any()) stringBuilder.AppendLine(@"where EST_ShopID not in (" + string.Join(",", shopIdList) + ")");
                var lista = SQLHelper.DoQuery<TowarOptima>(stringBuilder.ToString()).ToList();
                Logger.GetInstance().Trace($"PobierzNieaktualneParowania - pobrano {lista.Count}");
                return new List<TowarBase>(lista);
            }
            catch (Exception exc)
            {
                Utilities.ExtentionsMethods.ExceptionExtensions.ErrorLog(exc);
                throw;
            }
        }
    }
}
