/*
 * Exports product groups and products from the ERP side to the shop through inventory calls. It
 * also removes shop categories that are not linked to any sent group, and exposes SQL expression
 * templates with sample parameter tables. Each of the three public sync methods follows the same
 * pattern: reset the event counters, check the API token, fetch the inventory list and use its
 * first entry, then process items one at a time. Each item records a create, update, delete, skip
 * or error event. A failing item is logged and counted without stopping the loop, while a failure
 * before the loop lands in the outer catch; the finally block then builds a summary from the
 * counted events and fills the progress bar.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading;
using ShopService.Interfaces;
using Models;
using Utilities;
using Utilities.ExtentionsMethods;
using Models.Towar;

namespace ShopService.BaseLinker
{
    public partial class BaseLinkerService : ShopService, IShopService
    {
        #region Właściwosci
        /// <summary>
        /// SQL expression for a contractor code: the tax number when it is non-empty, otherwise the
        /// first six characters of the name followed by the order id, all upper-cased. With NIP
        /// empty, name "ABCDEFGH" and IdZamowienia 156189, the result is "ABCDEF156189".
        /// </summary>
        public string TworzenieKntKodZapytanie { get => "select upper(case when len(@NIP)<>0 then @NIP else SUBSTRING(@ImieNazwisko, 1, 6)+''+@IdZamowienia end)"; }

        /// <summary>
        /// Describes the parameters the query above may use: the key is the parameter name and the
        /// tuple holds a sample value and its description. A new dictionary is built on every get,
        /// so a caller that changes it does not affect other callers.
        /// </summary>
        public Dictionary<string, (string, string)> TworzenieKntKodParamDictionary
        {
            get
            {
                var decDictionary = new Dictionary<string, (string, string)>();

                decDictionary.Add("ImieNazwisko", ("Jan Nowak", "Imię i nazwisko z danych do faktury"));
                decDictionary.Add("Firma", ("Firma", "Nazwa firmy z danych do faktury"));
                decDictionary.Add("NIP", ("1234563218", "NIP firmy z danych do faktury"));
                decDictionary.Add("Kraj", ("PL", "Kod kraju firmy z danych do faktury"));
                decDictionary.Add("IdZamowienia", ("156189", "ID przetwarzanego zamówienia"));

                return decDictionary;
            }
        }

        /// <summary>
        /// Joins the company name and the person name with a single space between them.
        /// </summary>
        public string TworzeniePodmiotNazwaZapytanie { get => "select @Firma+' '+@ImieNazwisko"; }

        /// <summary>
        /// Same parameter set as the contractor-code table, with invoice data as the source;
        /// rebuilt on every read.
        /// </summary>
        public Dictionary<string, (string, string)> TworzeniePodmiotNazwaParamDictionary
        {
            get
            {
                var decDictionary = new Dictionary<string, (string, string)>();

                decDictionary.Add("ImieNazwisko", ("Jan Nowak", "Imię i nazwisko z danych do faktury"));
                decDictionary.Add("Firma", ("Firma", "Nazwa firmy z danych do faktury"));
                decDictionary.Add("NIP", ("1234563218", "NIP firmy z danych do faktury"));
                decDictionary.Add("Kraj", ("PL", "Kod kraju firmy z danych do faktury"));
                decDictionary.Add("IdZamowienia", ("156189", "ID przetwarzanego zamówienia"));

                return decDictionary;
            }
        }

        /// <summary>
        /// Concatenates company and name for the delivery recipient, taking its values from the
        /// delivery-address parameters listed below rather than from the invoice data.
        /// </summary>
        public string TworzenieOdbiorcaNazwaZapytanie { get => "select @Firma+''+@ImieNazwisko"; }

        public Dictionary<string, (string, string)> TworzenieOdbiorcaNazwaParamDictionary
        {
            get
            {
                var decDictionary = new Dictionary<string, (string, string)>();

                decDictionary.Add("ImieNazwisko", ("Jan Nowak", "Imię i nazwisko z adresu dostawy"));
                decDictionary.Add("Firma", ("Firma", "Nazwa firmy z adresu dostawy"));
                decDictionary.Add("Kraj", ("PL", "Kod kraju firmy z adresu dostawy"));
                decDictionary.Add("IdZamówienia", ("156189", "ID przetwarzanego zamówienia"));

                return decDictionary;
            }
        }

        /// <summary>
        /// Upper-cases the payment method, so the sample "Przelew" becomes "PRZELEW".
        /// </summary>
        public string TworzenieFormaPlatnosciNazwaZapytanie { get => "select upper(@SposobPlatnosci)"; }

        /// <summary>
        /// Also lists the shipping method, which the query above does not reference.
        /// </summary>
        public Dictionary<string, (string, string)> TworzenieFormaPlatnosciNazwaParamDictionary
        {
            get
            {
                var decDictionary = new Dictionary<string, (string, string)>();

                decDictionary.Add("SposobPlatnosci", ("Przelew", "Sposób płatności ustawiony na zamówieniu"));
                decDictionary.Add("SposobWysylki", ("DPD", "Sposób wysyłki ustawiony na zamówieniu"));

                return decDictionary;
            }
        }

        /// <summary>
        /// Upper-cases the shipping method; the sample "DPD" stays "DPD".
        /// </summary>
        public string TworzenieUslugaDostawyKodZapytanie { get => "select upper(@SposobWysylki)"; }

        public Dictionary<string, (string, string)> TworzenieUslugaDostawyKodParamDictionary
        {
            get
            {
                var decDictionary = new Dictionary<string, (string, string)>();

                decDictionary.Add("SposobWysylki", ("DPD", "Sposób wysyłki ustawiony na zamówieniu"));

                return decDictionary;
            }
        }

        public string TworzenieSymboluZamowieniaZapytanie { get => ""; }

        public Dictionary<string, (string, string)> TworzenieSymboluZamowieniaParamDictionary
        {
            get
            {
                var decDictionary = new Dictionary<string, (string, string)>();

                decDictionary.Add("KodKraju", ("PL", "Kod kraju dostawy"));
                decDictionary.Add("Marketplace ", ("Shoper", "Marketplace"));

                return decDictionary;
            }
        }

        public string TworzenieSeriiZamowieniaZapytanie { get => ""; }

        public Dictionary<string, (string, string)> TworzenieSeriiZamowieniaParamDictionary
        {
            get
            {
                var decDictionary = new Dictionary<string, (string, string)>();

                decDictionary.Add("KodKraju", ("PL", "Kod kraju dostawy"));
                decDictionary.Add("Marketplace ", ("Shoper", "Marketplace"));

                return decDictionary;
            }
        }

        public string TworzenieOpisuZamowieniaZapytanie { get => ""; }

        /// <summary>
        /// The largest parameter set: notes from seller and buyer, the order ids from BL and from
        /// the shop, shipping and payment methods, tracking number, and the buyer's login, e-mail,
        /// phone and order source.
        /// </summary>
        public Dictionary<string, (string, string)> TworzenieOpisuZamowieniaParamDictionary
        {
            get
            {
                var decDictionary = new Dictionary<string, (string, string)>();

                decDictionary.Add("UwSprzedawcy", ("Uwagi sprzedawcy", "Uwagi sprzedawcy"));
                decDictionary.Add("UwZamawiajacego", ("Uwagi zamawiającego", "Uwagi zamawiającego"));
                decDictionary.Add("IdZamówieniaBL", ("156189", "ID z BL przetwarzanego zamówienia"));
                decDictionary.Add("IdZamówieniaSklep", ("321", "ID ze sklepu przetwarzanego zamówienia"));
                decDictionary.Add("SposobWysylki", ("DPD", "Sposób wysyłki ustawiony na zamówieniu"));
                decDictionary.Add("SposobPlatnosci", ("Przelew", "Sposób płatności ustawiony na zamówieniu"));
                decDictionary.Add("NrListuPrzew", ("12346790", "Numer listu przewozowego"));
                decDictionary.Add("Login", ("login", "Login zamawiającego"));
                decDictionary.Add("EmailZam", ("zamawiajacy@mail.com", "E-mail zamawiającego"));
                decDictionary.Add("TelZam", ("123456789", "Telefon zamawiającego"));
                decDictionary.Add("ZrodloZam", ("Allegro", "Źródło zamówienia"));


                return decDictionary;
            }
        }

        public string TworzenieKoduKntNaZamowieniu { get => ""; }

        /// <summary>
        /// Parameters for the contractor code placed on an order: tax number, delivery country, the
        /// OSS flag and the payment method.
        /// </summary>
        public Dictionary<string, (string, string)> TworzenieKoduKntNaZamowieniuParamDictionary
        {
            get
            {
                var decDictionary = new Dictionary<string, (string, string)>();

                decDictionary.Add("NIP", ("1234563218", "NIP firmy z danych do faktury"));
                decDictionary.Add("KodKraju", ("PL", "Kod kraju dostawy"));
                decDictionary.Add("OSS", ("1", "Czy zastosowana jest procedura OSS"));
                decDictionary.Add("SposobPlatnosci", ("Przelew", "Sposób płatności ustawiony na zamówieniu"));

                return decDictionary;
            }
        }

        public string TworzenieZawartosciPolaDodatkowego { get => ""; }

        public Dictionary<string, (string, string)> TworzenieZawartosciPolaDodatkowegoParamDictionary
        {
            get
            {
                var decDictionary = new Dictionary<string, (string, string)>();

                decDictionary.Add("NrZamERP", ("RO/1/2023", "Numer zamówienia z ERP"));

                return decDictionary;
            }
        }

        public string TworzenieZawartosciAtrybutu { get => ""; }

        /// <summary>
        /// Parameters for attribute content: the buyer's login, the order source and the payment
        /// identifier.
        /// </summary>
        public Dictionary<string, (string, string)> TworzenieZawartosciAtrybutuParamDictionary
        {
            get
            {
                var decDictionary = new Dictionary<string, (string, string)>();

                decDictionary.Add("Login", ("User", "Klient (login) z zamówienia"));
                decDictionary.Add("ZrodloZamowienia", ("Allegro", "Pochodzenie zamówienia"));
                decDictionary.Add("IdPlatnosci", ("a1e6e24d-61dc-4f4a-ac93-671965c29b80", "Identyfikator płatności z zamówienia"));

                return decDictionary;
            }
        }
        #endregion

        /// <summary>
        /// Called at the start of each sync method inside its try block, so a missing token
        /// surfaces as an exception that the outer catch logs and counts as an error event.
        /// </summary>
        private void walidacjaTokenaApi()
        {
            if (string.IsNullOrEmpty(Settings.GetInstance().ShopApiToken))
                throw new Exception("Proszę uzupełnić token.");
        }

        /// <summary>
        /// Aktualizacja grup towarowych
        /// </summary>
        public void AktualizujGrupyTowarowe()
        {
            var log = Logger.GetInstance();
            var pb = ProgressBar.GetInstance();

            // Clears event counters from any earlier run; the finally block reads them back to
            // build the summary, so this must happen before any event is recorded.
            ResetujWydarzenia();
            log.Info("AktualizujGrupyTowarowe - START");
            try
            {
                pb.ResetBar();

                walidacjaTokenaApi();

                pb.Text("Eksport grup towarowych - pobieranie katalogów.");

                var inventories = getInventories();
                // An empty inventory list ends the run with one error event; the return still
                // passes through finally, so the summary is shown.
                if (inventories.Count == 0)
                {
                    log.Info("AktualizujGrupyTowarowe - nie udało się pobrać listy katalogów.");
                    DodajWydarzenieBledu();
                    return;
                }
                // Only the first inventory is used for all further calls.
                var firstInventory = inventories.First();

                var modelsService = ModelsService.GetInstance();

                pb.Text("Eksport grup towarowych - pobieranie grup do aktualizacji.");
                var groupsToUpdateList = modelsService.TwrGrupa.PobierzGrupyDoAktualizacji();
                // At least 1, so the bar has a range even when there is nothing to update.
                pb.Maximum(Math.Max(1, groupsToUpdateList.Count));

                foreach (var group in groupsToUpdateList)
                {
                    pb.Text("Eksport grup towarowych - aktualizacja.");
                    try
                    {
                        // Read before the send, because after addInventoryCategory the group is
                        // expected to carry a shop id (the next step reads GrupaShopId.Value); a
                        // group that had no shop id counts as a creation.
                        var isCreate = !group.GrupaShopId.HasValue;

                        // Groups whose parent is this group and that come later in the list
                        // receive its shop id as their parent before they are sent; ones already
                        // processed keep the parent id they had. If the group still has no shop id
                        // after this call, .Value throws and the group goes to the per-group
                        // catch.
                        addInventoryCategory(firstInventory.inventory_id, group);

                        // aktualizacja podległych grup
                        groupsToUpdateList.Where(x => x.ParentErpId == group.GrupaErpId).ToList().ForEach(x => x.ParentShopId = group.GrupaShopId.Value);

                        // The ERP-to-shop mapping is stored only after the send and the child
                        // update succeeded.
                        group.AktualizujTabeleSynchronizacji();

                        log.Info($"AktualizujGrupyTowarowe - zaktualizowano erpId = {group.GrupaErpId}");

                        if (isCreate)
                            DodajWydarzenieTworzenia();
                        else
                            DodajWydarzenieAktualizacji();
                    }
                    catch (Exception)
                    {
                        // A failing group is logged with its code and ERP id, counted as an error,
                        // and the loop moves on to the next group.
                        log.Info($"Wystąpił błąd podczas dodawania grupy towarowej {group.Kod} ({group.GrupaErpId})");
                        DodajWydarzenieBledu();
                    }
                    finally
                    {
                        // Advances the bar for every group, whether it succeeded or failed.
                        pb.IncreaseBar();
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached for failures outside the loop, such as a missing token or a failed
                // inventory fetch.
                ex.ErrorLog();
                DodajWydarzenieBledu();
            }
            finally
            {
                var komunikat = UtworzKomunikatWydarzen();
                pb.Text("Eksport grup towarowych - Zakończono. " + komunikat);
                pb.FillInBar();
            }
        }

        /// <summary>
        /// Usunięcie niepowiązanych grup towarowych ze sklepem
        /// </summary>
        public void UsunNiepowiazaneGrupyTowarowe()
        {
            var log = Logger.GetInstance();
            var pb = ProgressBar.GetInstance();

            ResetujWydarzenia();
            log.Info("UsunNiepowiazaneGrupyTowarowe - START");
            try
            {
                pb.ResetBar();

                walidacjaTokenaApi();

                pb.Text("Usuwanie niepowiązanych grup towarowych - pobieranie katalogów.");

                var inventories = getInventories();
                if (inventories.Count == 0)
                {
                    log.Info("UsunNiepowiazaneGrupyTowarowe - nie udało się pobrać listy katalogów.");
                    DodajWydarzenieBledu();
                    return;
                }
                var firstInventory = inventories.First();

                pb.Text("Usuwanie niepowiązanych grup towarowych - pobieranie grup towarowych na sklepie.");
                // Categories currently present in the shop's first inventory.
                var inventoryCategories = getInventoryCategories(firstInventory.inventory_id);

                var modelsService = ModelsService.GetInstance();

                pb.Text("Usuwanie niepowiązanych grup towarowych - pobieranie listy przesłanych grup towarowych.");
                // Shop category ids the ERP side has sent; any shop category absent from this list
                // is treated as unlinked.
                var przeslaneGrupyList = modelsService.TwrGrupa.PobierzListePrzeslanychGrup();

                // Example: the shop holds categories 10, 11 and 12 and the sent list holds 10 and
                // 12, so only 11 is deleted. Contains runs on a list, so the cost is shop count
                // times sent count comparisons.
                var categoriesIdListToDelete = inventoryCategories
                    .Where(x => !przeslaneGrupyList.Contains(x.category_id))
                    .Select(x => x.category_id)
                    .ToList();

                pb.Maximum(Math.Max(1, categoriesIdListToDelete.Count));

                foreach (var categoryIdToDelete in categoriesIdListToDelete)
                {
                    pb.Text("Usuwanie niepowiązanych grup towarowych - usuwanie.");
                    try
                    {
                        // A false result counts as an error without a log line, while an exception
                        // also logs the category id.
                        var deleteResult = deleteInventoryCategory(categoryIdToDelete);
                        if (deleteResult)
                        {
                            log.Info($"Usunięto ze sklepu grupę towarową {categoryIdToDelete}");
                            DodajWydarzenieUsuniecia();
                        }
                        else
                            DodajWydarzenieBledu();
                    }
                    catch (Exception)
                    {
                        DodajWydarzenieBledu();
                        log.Info($"Wystąpił błąd podczas usuwania grupy towarowej {categoryIdToDelete}");
                    }
                    finally
                    {
                        pb.IncreaseBar();
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                DodajWydarzenieBledu();
            }
            finally
            {
                var komunikat = UtworzKomunikatWydarzen();
                pb.Text("Usuwanie niepowiązanych grup towarowych - Zakończono. " + komunikat);
                pb.FillInBar();
            }
        }

        /// <summary>
        /// Nulls the fields the settings exclude from sending, using the update switches for a
        /// product already linked to the shop (ShopId present) and the creation switches otherwise.
        /// It must run before the Product is built from towar, so the cleared values are already
        /// gone at that point. The name has no creation switch and is never cleared here for a new
        /// product.
        /// </summary>
        private void aktualizacjaTowaruDostosowanieDanych(TowarBase towar)
        {
            var settings = Settings.GetInstance();

            if (towar.ShopId.HasValue)
            {
                if (!settings.PrzesTowAktualizujGrupyTowarowe)
                    towar.GrupaShopId = null;
                if (!settings.PrzesTowAktualizujKod)
                    towar.Kod = null;
                if (!settings.PrzesTowAktualizujNazwa)
                    towar.Nazwa = null;
                if (!settings.PrzesTowAktualizujStawkaVat)
                    towar.StawkaVat = null;
                if (!settings.PrzesTowAktualizujOpis)
                    towar.Opis = null;
                if (!settings.PrzesTowAktualizujEan)
                    towar.EAN = null;
                if (!settings.PrzesTowAktualizujProducent)
                    towar.ProducentShopId = null;
            }
            else
            {
                if (!settings.PrzesTowTworzenieGrupaTowarowa)
                    towar.GrupaShopId = null;
                if (!settings.PrzesTowTworzenieKod)
                    towar.Kod = null;
                if (!settings.PrzesTowTworzenieStawkaVat)
                    towar.StawkaVat = null;
                if (!settings.PrzesTowTworzenieOpis)
                    towar.Opis = null;
                if (!settings.PrzesTowTworzenieEan)
                    towar.EAN = null;
                if (!settings.PrzesTowTworzenieProducent)
                    towar.ProducentShopId = null;
            }
        }

        /// <summary>
        /// Same idea for values held on the Product: the three dimensions are cleared together,
        /// weight separately. shopId chooses between update and creation switches and is read
        /// before towar.ShopId is replaced by the send result.
        /// </summary>
        private void dostosujPrzesylaneDaneTowaru(Product product, int? shopId)
        {
            var settings = Settings.GetInstance();

            if (shopId.HasValue)
            {
                if (!settings.PrzesTowAktualizujWymiary)
                {
                    product.height = null;
                    product.width = null;
                    product.length = null;
                }

                if (!settings.PrzesTowAktualizujWaga)
                {
                    product.weight = null;
                }
            }
            else
            {
                if (!settings.PrzesTowTworzenieWymiary)
                {
                    product.height = null;
                    product.width = null;
                    product.length = null;
                }

                if (!settings.PrzesTowTworzenieWaga)
                {
                    product.weight = null;
                }
            }
        }

        /// <summary>
        /// Aktualizacja towarów
        /// </summary>
        public void AktualizujTowary(string filtrKoduTowaru = "", string filtrNazwyTowaru = "")
        {
            var log = Logger.GetInstance();
            var pb = ProgressBar.GetInstance();
            var settings = Settings.GetInstance();

            ResetujWydarzenia();
            log.Info("AktualizujTowary - START");
            try
            {
                pb.ResetBar();

                walidacjaTokenaApi();

                pb.Text("Eksport towarów - pobieranie katalogów.");

                var inventories = getInventories();
                if (inventories.Count == 0)
                {
                    log.Info("AktualizujTowary - nie udało się pobrać listy katalogów.");
                    DodajWydarzenieBledu();
                    return;
                }
                var firstInventory = inventories.First();

                var modelsService = ModelsService.GetInstance();

                pb.Text("Eksport towarów - pobieranie towarów do aktualizacji.");
                // Optional filters on product code and name narrow the list; empty strings are the
                // defaults.
                var towaryToUpdateList = modelsService.Towar.PobierzTowaryAktualizacji(filtrKoduTowaru, filtrNazwyTowaru);
                pb.Maximum(Math.Max(1, towaryToUpdateList.Count));

                foreach (var towar in towaryToUpdateList)
                {
                    pb.Text("Eksport towarów - aktualizacja.");
                    try
                    {
                        // A product with an ERP manufacturer id above zero but no shop counterpart
                        // gets that manufacturer created in the shop first; if creation fails, the
                        // product is skipped with an error event.
                        if (towar.ProducentErpId != null && towar.ProducentShopId == null && towar.ProducentErpId > 0)
                        {
                            towar.ProducentShopId = addInventoryManufacturer(towar.ProducentNazwa);
                            if (!towar.ProducentShopId.HasValue)
                            {
                                DodajWydarzenieBledu();
                                log.Info($"Nie udało się utworzyć producenta {towar.ProducentNazwa} ({towar.ProducentErpId}) dla towaru {towar.Kod} ({towar.ErpId})");
                                continue;
                            }
                            // aktualizacja producenta pozostałym towarów
                            towaryToUpdateList.Where(x => x.ProducentErpId ==  towar.ProducentErpId).ToList().ForEach(x => x.ProducentShopId = towar.ProducentShopId);

                            // All products in the batch with the same ERP manufacturer already
                            // carry the new shop id, so later ones skip the creation branch; the
                            // mapping is then saved in the synchronization table.
                            modelsService.Producent.AktualizujTabeleSynchronizacjiProducenta(towar.ProducentErpId, towar.ProducentShopId);
                        }

                        // A product linked to a representative needs that representative's shop
                        // id. The batch is checked first; its ShopId is filled after a successful
                        // send, so a representative sent earlier in this run is found. If the
                        // representative is in the batch but has no shop id yet, its null is taken
                        // without a database lookup. Otherwise the stored mapping is read by ERP
                        // id, and a product still without an id is skipped.
                        if (towar.RepErpId != null && towar.RepShopId == null)
                        {
                            var towarRep = towaryToUpdateList.FirstOrDefault(x => x.ErpId == towar.RepErpId.Value);
                            if (towarRep != null)
                                towar.RepShopId = towarRep.ShopId;
                            else
                                towar.RepShopId = modelsService.Towar.PobierzTowarShopIdNaPodstawieErpId(towar.RepErpId.Value);
                            if (!towar.RepShopId.HasValue)
                            {
                                DodajWydarzeniePominiecia();
                                log.Info($"Towar {towar.Kod} ({towar.ErpId}) nie posiada zsynchronizowanego reprezentanta.");
                                continue;
                            }                            
                        }

                        // Translations are loaded only when the matching create or update setting
                        // is on and at least one language is configured.
                        if (((towar.ShopId == null && settings.PrzesTowTworzenieTlumaczenia)
                        || (towar.ShopId != null && settings.PrzesTowAktualizujTlumaczenia))
                        && settings.PrzesTowJezykiList != null && settings.PrzesTowJezykiList.Count > 0)
                        {
                            towar.TlumaczeniaList = towar.PobierzTlumaczeniaTowaru();
                        }

                        // Must precede building the Product, which is constructed from the already
                        // trimmed towar.
                        aktualizacjaTowaruDostosowanieDanych(towar);
                        var product = new Product(towar, firstInventory.inventory_id);
                        if (settings.TowaryPrzesylanieAtrybutow)
                        {
                            // Attribute codes become dictionary keys, so a duplicate code throws
                            // and the product ends in the per-item catch.
                            var attrList = modelsService.TwrAtrybut.PobierzListeAtrybutowTowaruErp(towar.ErpId, settings.PrzesTowAtrybutyExportList);
                            product.SetFeatures(attrList.ToDictionary(x => x.Kod, y => y.Wartosc));
                        }
                        // Applied after construction because dimensions and weight exist only on
                        // the Product.
                        dostosujPrzesylaneDaneTowaru(product, towar.ShopId);

                        // Captured before the send, since the outcome changes which event is
                        // recorded.
                        var isCreate = !product.product_id.HasValue;

                        // New products can be placed in a configured category, replacing the
                        // category the Product took from its group.
                        if (!product.product_id.HasValue && settings.PrzesTowPrzypisujNoweTowaryDoGrupy)
                            product.category_id = settings.PrzesTowGrupaNowegoTowaruId;

                        // Returns the shop product id on success; null means the send failed, and
                        // the product is counted as an error without touching the sync table.
                        var addResult = addInventoryProduct(product);

                        if (!addResult.HasValue)
                        {
                            DodajWydarzenieBledu();
                            log.Info($"Nie udało się utworzyć towaru {towar.Kod} ({towar.ErpId})");
                            continue;
                        }

                        log.Info("AktualizujTowary - zaktualizowno " + towar.Kod);

                        // Setting ShopId here is what lets later products in the list find this
                        // one as their representative.
                        towar.ShopId = addResult;
                        towar.AktualizujTabeleSynchronizacjiTowaru(RodzajAktualizacjiTabeliSynchronizacjiEnum.Przesylka);

                        if (isCreate)
                            DodajWydarzenieTworzenia();
                        else
                            DodajWydarzenieAktualizacji();

                        // Pauses one second after each successful product only; skipped and failed
                        // items continue without waiting. A batch of 60 successful products
                        // therefore takes at least a minute.
                        Thread.Sleep(1000);
                    }
                    catch (Exception)
                    {
                        DodajWydarzenieBledu();
                        log.Info($"Wystąpił błąd podczas aktualizacji towaru {towar.Kod} ({towar.ErpId})");
                    }
                    finally
                    {
                        pb.IncreaseBar();
                    }
                }
            }
            catch (Exception ex)
            {
                // Covers failures before or outside the loop, such as the token check or fetching
                // the product list.
                DodajWydarzenieBledu();
                ex.ErrorLog();
            }
            finally
            {
                // Runs on every exit path, including the early return, so the summary always
                // reflects the events counted in this run.
                var komunikat = UtworzKomunikatWydarzen();
                pb.Text("Eksport towarów - Zakończono. " + komunikat);
                pb.FillInBar();
            }
        }
    }
}
