/*
 * Keeps product-group data in step between the ERP and the shop. Subclasses supply the ERP-side
 * queries through the abstract methods. The shared methods read and write the
 * norbeza.CtiECommerceSynchroTwrGrupy table, which pairs ERP group ids with shop group ids. Every
 * database method first points the static SQLHelper.ConnectionString at the configured database,
 * so it depends on that shared static and on Settings being ready. Errors are logged with ErrorLog
 * and rethrown. The static helpers turn a flat group list into an indented code listing keyed by
 * shop or ERP id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MSSQL;
using Utilities;
using Utilities.ExtentionsMethods;

namespace Models.TwrGrupa
{
    public abstract class TwrGrupaBase
    {
        public int GrupaErpId { get; set; }
        public int ParentErpId { get; set; }
        /// <summary>
        /// Shop ids stay null until a group has a shop counterpart; the tree-building code reads
        /// them with .Value, so every group passed there must have both set.
        /// </summary>
        public int? GrupaShopId { get; set; }
        public int? ParentShopId { get; set; }
        public string Kod { get; set; }
        public string Nazwa { get; set; }
        public DateTime DataModyfikacji { get; set; }

        /// <summary>
        /// Starts null rather than empty, so readers must null-check before iterating.
        /// </summary>
        public List<TwrGrupaBase> GrupyPodrzedneList = null;
        #region metody abstrakcyjne

        protected TwrGrupaBase()
        {
        }

        public abstract List<TwrGrupaBase> PobierzGrupyDoAktualizacji();
        public abstract Dictionary<int, string> PobierzDrzewoGrupTowarowychErp();
        public abstract List<int> PobierzListePotomkowGrupyErp(int grupaErpId);
        public abstract TwrGrupaBase UtworzObiektTwrGrupy(int GrupaShopId, int ParentShopId, string Kod, string Nazwa);
        public abstract List<TwrGrupaBase> PobierzListeGrupErp(bool uwzgledniajFiltrGrupyNadrzednej = false);
        #endregion

        #region własne metody C#

        #endregion

        #region metody wspólne
        /// <summary>
        /// Upserts the pairing row keyed on ESG_ShopID. If a row for this GrupaShopId exists, only
        /// its ESG_DataModyfikacji is set to the server time, and the stored ERP and parent ids
        /// stay as they are. Otherwise a row is inserted from GrupaErpId, GrupaShopId, ParentShopId
        /// and getdate().
        /// </summary>
        public void AktualizujTabeleSynchronizacji()
        {
            try
            {
                var mssqlBazaDanych = Settings.GetInstance().MssqlBazaDanych;
                SQLHelper.ConnectionString = Settings.GetInstance().UtworzConnectionStringDoDB(command_timeout: 400);

                var parameters = new { ESG_ErpID = GrupaErpId, ESG_ShopID = GrupaShopId, ESG_ShopParentID = ParentShopId };
                var query = new StringBuilder();
                query.AppendLine("if exists(select* from " + mssqlBazaDanych + ".norbeza.CtiECommerceSynchroTwrGrupy where ESG_ShopID=@ESG_ShopID)");
                query.AppendLine("begin");
                query.AppendLine("update " + mssqlBazaDanych + ".norbeza.CtiECommerceSynchroTwrGrupy set ESG_DataModyfikacji=getdate() where ESG_ShopID=@ESG_ShopID");
                query.AppendLine("end");
                query.AppendLine("else");
                query.AppendLine("begin");
                // No column list is given, so the VALUES order must match the table's columns: ERP
                // id, shop id, shop parent id, modification date.
                query.AppendLine("insert into " + mssqlBazaDanych + ".norbeza.CtiECommerceSynchroTwrGrupy VALUES (@ESG_ErpID, @ESG_ShopID,@ESG_ShopParentID, getdate())");
                query.AppendLine("end");
                SQLHelper.DoExecute(query.ToString(), parameters);
                Logger.GetInstance().Trace($"TwrGrupaBase - AktualizujTabeleSynchronizacji {JsonService.SerializeObject(parameters)}");
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }

        /// <summary>
        /// Deletes every pairing row; afterwards PobierzListePrzeslanychGrup returns an empty list.
        /// </summary>
        public void WyczyscInfoOPrzeslanychGrupach()
        {
            try
            {
                var mssqlBazaDanych = Settings.GetInstance().MssqlBazaDanych;
                SQLHelper.ConnectionString = Settings.GetInstance().UtworzConnectionStringDoDB(command_timeout: 400);

                var query = new StringBuilder();
                query.AppendLine("delete from " + mssqlBazaDanych + ".norbeza.CtiECommerceSynchroTwrGrupy");
                SQLHelper.DoExecute(query.ToString());
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }

        /// <summary>
        /// Returns the shop id of every paired group; an empty table gives an empty list.
        /// </summary>
        public List<int> PobierzListePrzeslanychGrup()
        {
            try
            {
                var mssqlBazaDanych = Settings.GetInstance().MssqlBazaDanych;
                SQLHelper.ConnectionString = Settings.GetInstance().UtworzConnectionStringDoDB(command_timeout: 400);

                var query = new StringBuilder();
                query.AppendLine("select ESG_ShopID[GrupaShopId] from " + mssqlBazaDanych + ".norbeza.CtiECommerceSynchroTwrGrupy");
                var grupyShopIdList = SQLHelper.DoQuery<int>(query.ToString()).ToList();

                Logger.GetInstance().Trace($"PobierzListePrzeslanychGrup - pobrano {grupyShopIdList.Count()}");
                return grupyShopIdList;
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }

        /// <summary>
        /// FirstOrDefault on int yields 0 when no row matches, e.g. shopId 55 with no pairing
        /// returns 0, so callers must read 0 as not found.
        /// </summary>
        public int PobierzTwrGrupaErpIdNaPodstawieShopId(int shopId)
        {
            try
            {
                var mssqlBazaDanych = Settings.GetInstance().MssqlBazaDanych;
                SQLHelper.ConnectionString = Settings.GetInstance().UtworzConnectionStringDoDB(command_timeout: 400);

                var param = new { ESG_ShopID = shopId };
                var query = new StringBuilder();
                query.AppendLine("select top 1 ESG_ErpID");
                query.AppendLine("from " + mssqlBazaDanych + ".norbeza.CtiECommerceSynchroTwrGrupy");
                query.AppendLine("where ESG_ShopID= @ESG_ShopID");
                var twrGrupaErpId = SQLHelper.DoQuery<int>(query.ToString(), param).FirstOrDefault();

                Logger.GetInstance().Trace($"PobierzTwrGrupaErpIdNaPodstawieShopId - pobrano {twrGrupaErpId} dla {shopId}");
                return twrGrupaErpId;
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }

        /// <summary>
        /// Expects a non-empty list whose first element's runtime type picks the root's class,
        /// TwrGrupaOptima or TwrGrupaXL. The synthetic root (GrupaShopId 0, ParentShopId -1, Kod
        /// "Base") is appended to the caller's own list, so the argument is changed by this call.
        /// </summary>
        public static Dictionary<int, string> UtworzDrzewoGrupZeSklepu(List<TwrGrupaBase> twrGrupaShopList)
        {


            TwrGrupaBase baseOne = null;
            if (twrGrupaShopList.FirstOrDefault().GetType() == typeof(TwrGrupaOptima))
            {

                baseOne = new TwrGrupaOptima
                {
                    ParentShopId = -1,
                    GrupaShopId = 0,
                    Kod = "Base"
                };
            }
            else
            {

                baseOne = new TwrGrupaXL
                {
                    ParentShopId = -1,
                    GrupaShopId = 0,
                    Kod = "Base"
                };
            }

            twrGrupaShopList.Add(baseOne);

            var rootOne = twrGrupaShopList.FirstOrDefault(x => x.ParentShopId < 0);
            // The tree is grown from parent id 0, the synthetic root's shop id.
            var tree = GenericHelpers.GenerateTree<TwrGrupaBase, int>(twrGrupaShopList,
                c => c.GrupaShopId.Value, c => c.ParentShopId.Value, 0);
            var drzewo = new Dictionary<int, string>();
            // Key 0 holds the root's code only while the recursion runs and is removed before
            // returning; Dictionary.Add throws if any tree node also maps to key 0 or two nodes
            // share an id.
            drzewo.Add(0, rootOne.Kod);
            // Starting at depth 1 gives top-level groups eight spaces of indent.
            utworzDrzewoGrupTowarowych(tree, ref drzewo, 1, true);
            drzewo.Remove(0);
            return drzewo;
        }

        /// <summary>
        /// Depth-first walk that adds each node before its children. The indent is deep+1 blocks of
        /// four spaces: deep 0 gives 4 spaces, deep 2 gives 12. grupySklep picks the key,
        /// GrupaShopId when true and GrupaErpId otherwise. A repeated key makes Dictionary.Add
        /// throw ArgumentException.
        /// </summary>
        protected static void utworzDrzewoGrupTowarowych(IEnumerable<TreeItem<TwrGrupaBase>> grupyList, ref Dictionary<int, string> dic, int deep = 0, bool grupySklep = false)
        {
            foreach (var item in grupyList)
            {
                var stringDeep = "";
                for (int i = 0; i <= deep; i++)
                    stringDeep += "    ";
                if (!grupySklep)
                    dic.Add(item.Item.GrupaErpId, stringDeep + item.Item.Kod);
                else
                    dic.Add(item.Item.GrupaShopId.Value, stringDeep + item.Item.Kod);
                utworzDrzewoGrupTowarowych(item.Children, ref dic, deep + 1, grupySklep);
            }
        }

        /// <summary>
        /// Appends the ERP ids below parentId to descendantList without clearing it. A node is
        /// checked before its children, so once its id is in the list its children join when it is
        /// reached, making the result transitive. For 1→2→3 with parentId 1: visiting 1 adds 2,
        /// then visiting 2 adds 3.
        /// </summary>
        protected void utworzListePotomkowGrupy(IEnumerable<TreeItem<TwrGrupaBase>> grupyList, int parentId, ref List<int> descendantList)
        {
            foreach (var item in grupyList)
            {
                if (item.Item.GrupaErpId == parentId || descendantList.Contains(item.Item.GrupaErpId))
                {
                    descendantList.AddRange(item.Children.Select(x => x.Item.GrupaErpId));
                }
                utworzListePotomkowGrupy(item.Children, parentId, ref descendantList);
            }
        }

        public void RozparujGrupe()
        {
            try
            {
                var mssqlBazaDanych = Settings.GetInstance().MssqlBazaDanych;
                SQLHelper.ConnectionString = Settings.GetInstance().UtworzConnectionStringDoDB(command_timeout: 400);

                var query = new StringBuilder();
                query.AppendLine("delete from " + mssqlBazaDanych + ".norbeza.CtiECommerceSynchroTwrGrupy where ESG_ErpID=@GrupaErpId and ESG_ShopID=@GrupaShopId");
                // The object itself is the parameter source, so @GrupaErpId and @GrupaShopId take
                // this instance's values; only a row matching both is removed.
                SQLHelper.DoExecute(query.ToString(), this);
                Logger.GetInstance().Trace("TwrGrupaBase - RozparujGrupe");
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }
        #endregion
    }
}
