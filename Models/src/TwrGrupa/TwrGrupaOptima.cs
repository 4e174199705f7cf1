/*
 * Reads product groups (CDN.TwRGrupy rows with TwG_GidTyp = -16) and returns them as a flat list,
 * a list of groups to update, a list of descendant ids or a dictionary built from the group tree.
 * The public methods first set the static MSSQL.SQLHelper.ConnectionString from the Settings
 * singleton. pobierzGrupyErp does not set it and depends on that order.
 * PobierzGrupyDoAktualizacji, and PobierzListeGrupErp on request, narrow their query to the
 * configured parent group through PobierzListePotomkowGrupyErp. That method and
 * PobierzDrzewoGrupTowarowychErp load all groups through pobierzGrupyErp and build a tree with
 * GenerateTree.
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
    public class TwrGrupaOptima : TwrGrupaBase, ICloneable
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
                // Two left joins with the sync table follow: 'grupa' gives this group's shop id
                // and 'parent' gives its parent's. Groups never synced get null there.
                query.AppendLine("SELECT TwG_GIDNumer[GrupaErpId],TwG_GrONumer[ParentErpId],TwG_Nazwa[Nazwa],grupa.ESG_ShopID[GrupaShopId]");
                // Kod comes from TwG_Kod only when TwrGrupyPoleErpZNazwa is the _No value; any
                // other setting copies the group name into Kod.
                if (_Settings.TwrGrupyPoleErpZNazwa == TwrGrupaPoleErpZNazwaEnum.TwrGrupaPoleErpZNazwaEnum_No)
                    query.AppendLine(",TwG_Kod[Kod]");
                else
                    query.AppendLine(",TwG_Nazwa[Kod]");
                query.AppendLine(",parent.ESG_ShopID[ParentShopId]");
                query.AppendLine($"FROM {_MssqlBazaDanych}.CDN.TwRGrupy");
                query.AppendLine($"left join {_MssqlBazaDanych}.norbeza.CtiECommerceSynchroTwrGrupy grupa on TwG_GIDNumer=grupa.ESG_ErpID");
                query.AppendLine($"left join {_MssqlBazaDanych}.norbeza.CtiECommerceSynchroTwrGrupy parent on parent.ESG_ErpID=TwG_GrONumer");
                query.AppendLine("where TwG_GidTyp = -16");
                // In differential mode a group is read only if it has never been synced, or if its
                // ERP modification time (seconds, converted by norbeza.CtiSeconds2Datetime) is later
                // than the stored sync date.
                if (_Settings.TwrGrupyAktualizacjaRoznicowa)
                    query.AppendLine("and (grupa.ESG_DataModyfikacji is null or isnull(grupa.ESG_DataModyfikacji,DATETIMEFROMPARTS(2000,1,1,1,1,1,1))<norbeza.CtiSeconds2Datetime(TwG_CzasModyfikacji))");

                // Filtering is skipped only when TwrGrupyGrupaNadrzednaId is negative and
                // TwrGrupyUwzgledniajGrupeNadrzedna is true. In every other case, the query is
                // limited to the ids returned for that group.
                if (_Settings.TwrGrupyGrupaNadrzednaId >= 0 || !_Settings.TwrGrupyUwzgledniajGrupeNadrzedna)
                {
                    List<int> listaPotomkow = PobierzListePotomkowGrupyErp(_Settings.TwrGrupyGrupaNadrzednaId);
                    if (_Settings.TwrGrupyUwzgledniajGrupeNadrzedna)
                        listaPotomkow.Add(_Settings.TwrGrupyGrupaNadrzednaId);

                    // An empty list becomes 'and 1=0', which returns no rows, whereas 'in ()'
                    // would be invalid SQL.
                    query.AppendLine(listaPotomkow.Count > 0 ? "and TwG_GIDNumer in (" + String.Join(",", listaPotomkow) + ")" : "and 1=0");
                }

                List<TwrGrupaOptima> grupyErp = MSSQL.SQLHelper.DoQuery<TwrGrupaOptima>(query.ToString()).ToList<TwrGrupaOptima>();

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
        /// Reads every product group with its code and name but no shop ids. It relies on the
        /// caller having set the connection string. On failure it logs and returns an empty list,
        /// which the callers below turn into an exception.
        /// </summary>
        private List<TwrGrupaOptima> pobierzGrupyErp()
        {
            try
            {
                string _MssqlBazaDanych = Settings.GetInstance().MssqlBazaDanych;

                StringBuilder query = new StringBuilder();
                query.AppendLine("SELECT TwG_GIDNumer[GrupaErpId],TwG_GrONumer[ParentErpId],TwG_Kod[Kod],TwG_Nazwa[Nazwa]");
                query.AppendLine($"FROM {_MssqlBazaDanych}.CDN.TwRGrupy");
                query.AppendLine("where TwG_GidTyp = -16");

                return MSSQL.SQLHelper.DoQuery<TwrGrupaOptima>(query.ToString()).ToList<TwrGrupaOptima>();
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                return new List<TwrGrupaOptima>();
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

                // The copy through Cast is needed because a List<TwrGrupaOptima> is not a
                // List<TwrGrupaBase>.
                var grupyErp = new List<TwrGrupaBase>(pobierzGrupyErp().Cast<TwrGrupaBase>());

                if (grupyErp == null || grupyErp.Count() == 0)
                    throw new Exception("Nie udało się pobrać listy grup towarowych z ERP.");

                // The root is the first group whose ParentErpId is negative; if there are several,
                // list order decides.
                var grupaRoot = grupyErp.FirstOrDefault(x => x.ParentErpId < 0);

                if (grupaRoot == null)
                    throw new Exception("Nie udało się odnaleźć Grupy Głównej.");

                // The tree is built with 0 as its root key. The root's Kod is then stored under
                // key 0 by hand, and utworzDrzewoGrupTowarowych fills the rest through the ref
                // dictionary, starting from 1.
                var grupyErpTree = grupyErp.GenerateTree(c => c.GrupaErpId, c => c.ParentErpId, 0);
                Dictionary<int, string> categoryTreeList = new Dictionary<int, string>();

                categoryTreeList.Add(0, grupaRoot.Kod);
                utworzDrzewoGrupTowarowych(grupyErpTree, ref categoryTreeList, 1);

                return categoryTreeList;
            }
            catch (Exception ex)
            {
                // Every failure here, including the two exceptions thrown above, ends as a logged
                // error and an empty dictionary, so callers see the same result as for no data.
                ex.ErrorLog();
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

                // For example, take groups 0 (the root, ParentErpId -1), 5 and 7. Called with 0,
                // the method returns [0, 5, 7], or [5, 7] when TwrGrupyUwzgledniajGrupeNadrzedna
                // is false. Remove drops only the first matching id.
                if (grupaErpId == grupaRoot.GrupaErpId)
                {
                    grupyIds = grupyErp.Select(x => x.GrupaErpId).ToList();
                    if (!Settings.GetInstance().TwrGrupyUwzgledniajGrupeNadrzedna)
                        grupyIds.Remove(grupaErpId);
                }
                else
                {
                    // For a non-root group, the ids are collected from the tree into grupyIds by
                    // reference. The group itself is appended only when the setting includes the
                    // parent group.
                    utworzListePotomkowGrupy(grupyErpTree, grupaErpId, ref grupyIds);

                    if (Settings.GetInstance().TwrGrupyUwzgledniajGrupeNadrzedna)
                        grupyIds.Add(grupaErpId);
                }

                return grupyIds;
            }
            catch (Exception ex)
            {
                // Here, failures, including the two exceptions thrown above, are logged and
                // rethrown rather than swallowed.
                ex.ErrorLog();
                throw;
            }
        }


        /// <summary>
        /// This is the same join as in PobierzGrupyDoAktualizacji, but with no differential filter
        /// and with Kod always taken from TwG_Kod. The parent-group filter applies only when
        /// uwzgledniajFiltrGrupyNadrzednej is true, and it follows the same settings rules.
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

                if (uwzgledniajFiltrGrupyNadrzednej)
                {
                    if (_Settings.TwrGrupyGrupaNadrzednaId >= 0 || !_Settings.TwrGrupyUwzgledniajGrupeNadrzedna)
                    {
                        List<int> listaPotomkow = PobierzListePotomkowGrupyErp(_Settings.TwrGrupyGrupaNadrzednaId);
                        if (_Settings.TwrGrupyUwzgledniajGrupeNadrzedna)
                            listaPotomkow.Add(_Settings.TwrGrupyGrupaNadrzednaId);

                        query.AppendLine(listaPotomkow.Count > 0 ? "and TwG_GIDNumer in (" + String.Join(",", listaPotomkow) + ")" : "and 1=0");
                    }
                }

                List<TwrGrupaOptima> grupyErp = MSSQL.SQLHelper.DoQuery<TwrGrupaOptima>(query.ToString()).ToList<TwrGrupaOptima>();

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
            // Only the shop-side ids, code and name are set; the ERP ids and any other properties
            // keep their defaults.
            return new TwrGrupaOptima { GrupaShopId = GrupaShopId, ParentShopId = ParentShopId, Kod = Kod, Nazwa = Nazwa };
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy: value fields are copied, and reference-type
        /// members are shared with the original.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
