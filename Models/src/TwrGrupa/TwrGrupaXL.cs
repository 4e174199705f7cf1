/*
 * Reads product groups (CDN.TwRGrupy rows with TwG_GidTyp = -16) and returns them as a list of
 * groups to update, a flat list with shop ids, a list of descendant ids or a dictionary built from
 * the group tree. Every public method first points the static MSSQL.SQLHelper.ConnectionString at
 * the database named in Settings. The private pobierzGrupyErp relies on that and sets nothing
 * itself. PobierzGrupyDoAktualizacji limits its rows to the configured parent group's subtree,
 * which PobierzListePotomkowGrupyErp computes from a tree that GenerateTree builds over all
 * groups.
 */
using AutoMapper;
using MSSQL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Transactions;
using Utilities;
using Utilities.ExtentionsMethods;

namespace Models.TwrGrupa
{
    public class TwrGrupaXL : TwrGrupaBase, ICloneable
    {
        /// <summary>
        /// Metoda pobiera listę grup towarowych do aktualizacji
        /// </summary>
        /// <returns></returns>
        public override List<TwrGrupaBase> PobierzGrupyDoAktualizacji()
        {
            try
            {
                Settings _Settings = Settings.GetInstance();
                string _MssqlBazaDanych = _Settings.MssqlBazaDanych;

                MSSQL.SQLHelper.ConnectionString = _Settings.UtworzConnectionStringDoDB("", 400);

                StringBuilder query = new StringBuilder();
                // The 'grupa' join supplies this group's shop id and the 'parent' join supplies
                // the parent's shop id. Both are null for groups missing from the sync table.
                query.AppendLine("SELECT TwG_GIDNumer[GrupaErpId],TwG_GrONumer[ParentErpId],TwG_Nazwa[Nazwa],grupa.ESG_ShopID[GrupaShopId]");
                // Only the _No setting keeps the real TwG_Kod; otherwise the name is returned in
                // both Nazwa and Kod.
                if (_Settings.TwrGrupyPoleErpZNazwa == TwrGrupaPoleErpZNazwaEnum.TwrGrupaPoleErpZNazwaEnum_No)
                    query.AppendLine(",TwG_Kod[Kod]");
                else
                    query.AppendLine(",TwG_Nazwa[Kod]");
                query.AppendLine(",parent.ESG_ShopID[ParentShopId]");
                query.AppendLine($"FROM {_MssqlBazaDanych}.CDN.TwRGrupy");
                query.AppendLine($"left join {_MssqlBazaDanych}.norbeza.CtiECommerceSynchroTwrGrupy grupa on TwG_GIDNumer=grupa.ESG_ErpID");
                query.AppendLine($"left join {_MssqlBazaDanych}.norbeza.CtiECommerceSynchroTwrGrupy parent on parent.ESG_ErpID=TwG_GrONumer");
                query.AppendLine("where TwG_GidTyp = -16");
                // Differential mode keeps only groups with no sync date, or changed in the ERP
                // after it. TwG_CzasModyfikacji holds seconds, converted by
                // norbeza.CtiSeconds2Datetime.
                if (_Settings.TwrGrupyAktualizacjaRoznicowa)
                    query.AppendLine("and (grupa.ESG_DataModyfikacji is null or isnull(grupa.ESG_DataModyfikacji,DATETIMEFROMPARTS(2000,1,1,1,1,1,1))<norbeza.CtiSeconds2Datetime(TwG_CzasModyfikacji))");

                // Example: with id 10 and the parent group included, the query keeps the ids
                // returned for 10 plus 10 itself. With id -1 and the parent included, no subtree
                // filter is added.
                if (_Settings.TwrGrupyGrupaNadrzednaId >= 0 || !_Settings.TwrGrupyUwzgledniajGrupeNadrzedna)
                {
                    List<int> listaPotomkow = PobierzListePotomkowGrupyErp(_Settings.TwrGrupyGrupaNadrzednaId);
                    // Adding the id again can duplicate one already returned by
                    // PobierzListePotomkowGrupyErp; duplicates in an IN list do not change the
                    // result.
                    if (_Settings.TwrGrupyUwzgledniajGrupeNadrzedna)
                        listaPotomkow.Add(_Settings.TwrGrupyGrupaNadrzednaId);

                    // 'and 1=0' takes the place of an empty IN list, which SQL Server would
                    // reject, so no group is returned.
                    query.AppendLine(listaPotomkow.Count > 0 ? "and TwG_GIDNumer in (" + String.Join(",", listaPotomkow) + ")" : "and 1=0");
                }

                List<TwrGrupaXL> grupyErp = MSSQL.SQLHelper.DoQuery<TwrGrupaXL>(query.ToString()).ToList<TwrGrupaXL>();

                Utilities.Logger.GetInstance().Trace($"PobierzGrupyDoAktualizacji - pobrano listę grup towarowych ({grupyErp.Count()})");

                return new List<TwrGrupaBase>(grupyErp.Cast<TwrGrupaBase>());
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }

        /// <summary>
        /// Loads all groups with ERP ids, code and name, with no sync-table join. It uses whatever
        /// connection string the caller set. A failure is logged and turned into an empty list,
        /// which the callers then report as an exception.
        /// </summary>
        private List<TwrGrupaXL> pobierzGrupyErp()
        {
            try
            {
                string _MssqlBazaDanych = Settings.GetInstance().MssqlBazaDanych;

                StringBuilder query = new StringBuilder();
                query.AppendLine("SELECT TwG_GIDNumer[GrupaErpId],TwG_GrONumer[ParentErpId],TwG_Kod[Kod],TwG_Nazwa[Nazwa]");
                query.AppendLine($"FROM {_MssqlBazaDanych}.CDN.TwRGrupy");
                query.AppendLine("where TwG_GidTyp = -16");

                return MSSQL.SQLHelper.DoQuery<TwrGrupaXL>(query.ToString()).ToList<TwrGrupaXL>();
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                return new List<TwrGrupaXL>();
            }
        }

        /// <summary>
        /// Metoda pobiera drzewo grup towarowych z ERP
        /// </summary>
        /// <returns></returns>
        public override Dictionary<int, string> PobierzDrzewoGrupTowarowychErp()
        {
            try
            {
                string _mssqlBazaDanych = Settings.GetInstance().MssqlBazaDanych;
                MSSQL.SQLHelper.ConnectionString = Settings.GetInstance().UtworzConnectionStringDoDB("", 400);

                // Cast plus a new list converts List<TwrGrupaXL> to List<TwrGrupaBase> for the
                // tree helpers.
                var grupyErp = new List<TwrGrupaBase>(pobierzGrupyErp().Cast<TwrGrupaBase>());

                if (grupyErp == null || grupyErp.Count() == 0)
                    throw new Exception("Nie udało się pobrać listy grup towarowych z ERP.");

                // A negative ParentErpId marks the root; FirstOrDefault takes the first such group
                // in query order.
                var grupaRoot = grupyErp.FirstOrDefault(x => x.ParentErpId < 0);

                if (grupaRoot == null)
                    throw new Exception("Nie udało się odnaleźć Grupy Głównej.");

                // The tree is rooted at key 0. The dictionary gets the root's Kod under 0 by hand,
                // and utworzDrzewoGrupTowarowych receives it by ref with 1 as its last argument.
                var grupyErpTree = grupyErp.GenerateTree(c => c.GrupaErpId, c => c.ParentErpId, 0);
                Dictionary<int, string> categoryTreeList = new Dictionary<int, string>();

                categoryTreeList.Add(0, grupaRoot.Kod);
                utworzDrzewoGrupTowarowych(grupyErpTree, ref categoryTreeList, 1);

                return categoryTreeList;
            }
            catch (Exception ex)
            {
                // Errors, including the missing-list and missing-root exceptions above, are logged
                // and yield an empty dictionary instead of propagating.
                ex.ErrorLog();
                // StackTrace can be null, so an empty string is logged in that case.
                Utilities.Logger.GetInstance().Error(ex.StackTrace ?? "");
                return new Dictionary<int, string>();
            }
        }

        /// <summary>
        /// Metoda pobiera listę Ids potomków grupyErpId
        /// </summary>
        /// <param name="grupaErpId"></param>
        /// <returns></returns>
        public override List<int> PobierzListePotomkowGrupyErp(int grupaErpId)
        {
            try
            {
                string _mssqlBazaDanych = Settings.GetInstance().MssqlBazaDanych;

                MSSQL.SQLHelper.ConnectionString = Settings.GetInstance().UtworzConnectionStringDoDB("", 400);

                var grupyErp = new List<TwrGrupaBase>(pobierzGrupyErp().Cast<TwrGrupaBase>());

                if (grupyErp == null || grupyErp.Count() == 0)
                    throw new Exception("Nie udało się pobrać listy grup towarowych z ERP.");

                var grupaRoot = grupyErp.FirstOrDefault(x => x.ParentErpId < 0);

                if (grupaRoot == null)
                    throw new Exception("Nie udało się odnaleźć Grupy Głównej.");

                var grupyErpTree = grupyErp.GenerateTree(c => c.GrupaErpId, c => c.ParentErpId, 0);

                //Jeżeli uwzględniana jest grupa główna (lista potomków ma być wszystkimi produktami sklepu) to nie ma po co wykonywać algorytmu - wszyscy są objęci
                List<int> grupyIds = new List<int>();

                // Example: with groups 1 (the root, ParentErpId -1), 2 and 3, a call with 1
                // returns every id, [1, 2, 3]. Without the parent group setting, 1 is removed,
                // leaving [2, 3].
                if (grupaErpId == grupaRoot.GrupaErpId)
                {
                    grupyIds = grupyErp.Select(x => x.GrupaErpId).ToList();
                    if (!Settings.GetInstance().TwrGrupyUwzgledniajGrupeNadrzedna)
                        grupyIds.Remove(grupaErpId);
                }
                else
                {
                    // Non-root ids are gathered by utworzListePotomkowGrupy into grupyIds through
                    // ref, and the group itself is appended afterwards only if the setting asks
                    // for it.
                    utworzListePotomkowGrupy(grupyErpTree, grupaErpId, ref grupyIds);

                    if (Settings.GetInstance().TwrGrupyUwzgledniajGrupeNadrzedna)
                        grupyIds.Add(grupaErpId);
                }

                return grupyIds;
            }
            catch (Exception ex)
            {
                // Unlike PobierzDrzewoGrupTowarowychErp, this method rethrows after logging, so a
                // missing list or root reaches the caller.
                ex.ErrorLog();
                throw;
            }
        }


        /// <summary>
        /// Returns every group with both shop ids and with Kod always from TwG_Kod. The query adds
        /// no differential or parent-group condition.
        /// </summary>
        public override List<TwrGrupaBase> PobierzListeGrupErp(bool uwzgledniajFiltrGrupyNadrzednej = false)
        {
            try
            {
                Settings _Settings = Settings.GetInstance();
                string _MssqlBazaDanych = _Settings.MssqlBazaDanych;

                MSSQL.SQLHelper.ConnectionString = _Settings.UtworzConnectionStringDoDB("", 400);

                StringBuilder query = new StringBuilder();
                query.AppendLine("SELECT TwG_GIDNumer[GrupaErpId],TwG_GrONumer[ParentErpId],TwG_Nazwa[Nazwa],grupa.ESG_ShopID[GrupaShopId]");
                query.AppendLine(",TwG_Kod[Kod],parent.ESG_ShopID[ParentShopId]");
                query.AppendLine($"FROM {_MssqlBazaDanych}.CDN.TwRGrupy");
                query.AppendLine($"left join {_MssqlBazaDanych}.norbeza.CtiECommerceSynchroTwrGrupy grupa on TwG_GIDNumer=grupa.ESG_ErpID");
                query.AppendLine($"left join {_MssqlBazaDanych}.norbeza.CtiECommerceSynchroTwrGrupy parent on parent.ESG_ErpID=TwG_GrONumer");
                query.AppendLine("where TwG_GidTyp = -16");

                List<TwrGrupaXL> grupyErp = MSSQL.SQLHelper.DoQuery<TwrGrupaXL>(query.ToString()).ToList<TwrGrupaXL>();

                Utilities.Logger.GetInstance().Trace($"PobierzListeGrupErp - pobrano listę grup towarowych ({grupyErp.Count()})");

                return new List<TwrGrupaBase>(grupyErp.Cast<TwrGrupaBase>());
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }

        /// <summary>
        /// Metoda tworzy obiekt grupy towarowej z podanych wartości
        /// </summary>
        /// <param name="GrupaShopId"></param>
        /// <param name="ParentShopId"></param>
        /// <param name="Kod"></param>
        /// <param name="Nazwa"></param>
        /// <returns></returns>
        public override TwrGrupaBase UtworzObiektTwrGrupy(int GrupaShopId, int ParentShopId, string Kod, string Nazwa)
        {
            // Only the shop ids, code and name are set; the ERP ids keep their defaults.
            return new TwrGrupaXL { GrupaShopId = GrupaShopId, ParentShopId = ParentShopId, Kod = Kod, Nazwa = Nazwa };
        }

        /// <summary>
        /// This is a shallow copy from MemberwiseClone: reference-type members are shared between
        /// the copy and the original.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
