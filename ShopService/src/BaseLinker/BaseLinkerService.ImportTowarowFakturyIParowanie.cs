/*
 * Runs three sync jobs between the shop API and the ERP: importing shop products as ERP item
 * records, creating shop invoices for ERP orders and uploading their PDF prints, and pairing ERP
 * items with shop products. Each public job follows the same order. It resets the shared event
 * counters, validates the API token, does its work while counting create, update and error events,
 * and in its finally block turns the counters into the progress bar's closing text. The Logger,
 * ProgressBar, Settings and ModelsService singletons are shared by all of them. The two jobs that
 * take a KlientAPI dispose it when they end.
 */
using ApiKlient;
using Models;
using Models.Cena;
using Models.Towar;
using Models.Wydruk;
using Models.Zamowienie;
using ShopService.Interfaces;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Utilities;
using Utilities.ExtentionsMethods;

namespace ShopService.BaseLinker
{
    public partial class BaseLinkerService : ShopService, IShopService
    {
        #region Import towarów

        /// <summary>
        /// Pobiera towary ze sklepu i tworzy lub aktualizuje na ich podstawie kartoteki w ERP
        /// </summary>
        public void PobierzTowaryDoErp(KlientAPI klientAPI, string filtrKoduTowaru = "", string filtrNazwyTowaru = "")
        {
            Logger logger = Logger.GetInstance();
            ProgressBar bar = ProgressBar.GetInstance();
            // Clears the event counters so that the summary built in the finally block counts only
            // this run.
            ResetujWydarzenia();

            logger.Info($"PobierzTowaryDoErp - START");

            // Any exception not caught per item ends the whole run here and is counted as one
            // error. The finally block still writes the summary and disposes the client, even
            // after the early returns below.
            try
            {
                Settings settings = Settings.GetInstance();
                bar.ResetBar();

                // The token is checked before any shop call. If this check throws, the outer catch
                // handles it and nothing is imported.
                walidacjaTokenaApi();

                bar.Text("Import towarów - pobieranie katalogów.");
                List<InventoryResponse> katalogi = getInventories();
                // An empty inventory list counts as an error and ends the import. The finally
                // block still runs.
                if (katalogi.Count == 0)
                {
                    DodajWydarzenieBledu();
                    logger.Info($"PobierzTowaryDoErp - nie udało się pobrać listy katalogów.");
                    return;
                }
                // Only the first inventory returned is used, so products held only in other
                // inventories are never imported.
                InventoryResponse katalog = katalogi.First();

                List<GetProduct> shopProducts = pobierzTowaryZeSklepu("Import towarów", katalog);
                // Both filters are case-insensitive substring matches, and an empty filter is
                // skipped. For example, the code filter "ab" keeps the SKU "XABC". When both
                // filters are set, a product must match both.
                if (!string.IsNullOrEmpty(filtrKoduTowaru))
                    shopProducts = shopProducts.Where(x => x.sku.ToUpper().Contains(filtrKoduTowaru.ToUpper())).ToList();
                if (!string.IsNullOrEmpty(filtrNazwyTowaru))
                    shopProducts = shopProducts.Where(x => x.name.ToUpper().Contains(filtrNazwyTowaru.ToUpper())).ToList();

                bar.Text("Import towarów - pobieranie listy producentów BL.");
                // Manufacturers, VAT rates and paired prices are loaded once and passed to every
                // create or update call below.
                List<Manufacturer> manufacturers = getInventoryManufacturers();

                ModelsService model = ModelsService.GetInstance();
                bar.Text("Import towarów - pobieranie listy sparowanych towarów.");
                // The ShopId values of already paired ERP items decide which shop products are
                // created and which are updated.
                List<TowarBase> paringTowaryList = model.Towar.PobierzSparowaneTowary(false);
                List<int?> sparowaneTowaryIdList = paringTowaryList.Select(x => x.ShopId).ToList();
                var stawkiVatList = model.StawkaVat.PobierzListeSparowanychStawekVat();
                List<CenaSparowana> sparowaneCenyList = null;
                sparowaneCenyList = model.CenaSparowana.PobierzSparowaneCeny();

                // Shop products whose id is not paired with any ERP item get new ERP records.
                List<GetProduct> shopProductsToCreate = shopProducts.Where(x => !sparowaneTowaryIdList.Contains(x.id)).ToList();
                if (shopProductsToCreate.Count > 0)
                {
                    bar.Text("Import towarów - tworzenie w ERP brakujących kartotek towarowych.");
                    logger.Info($"PobierzTowaryDoErp - początek procesu tworzenia nowych kartotek ERP ({shopProductsToCreate.Count})");

                    // Full product data is fetched in one call for all ids. The dictionary is
                    // keyed by product id.
                    Dictionary<int, Product> productResponseDict = pobierzDaneListyProduktow(katalog.inventory_id, shopProductsToCreate.Select(x => x.id).ToList());
                    // Copies each dictionary key into the product's product_id, because the
                    // logging below and the ShopId match in the update loop read that field.
                    productResponseDict.ToList().ForEach(x => x.Value.product_id = x.Key);
                    List<Product> productsToCreate = productResponseDict.Select(x => x.Value).ToList();

                    // Math.Max keeps the bar maximum at 1 or more when the list is empty.
                    bar.Maximum(Math.Max(1, productsToCreate.Count));

                    foreach (var productToCreate in productsToCreate)
                    {
                        // Passing null as the ERP item means "create". A result below 1 is counted
                        // as a failure. This loop has no per-item try, so an exception here ends
                        // the whole run through the outer catch.
                        int towarUtworzonyLubAktualizowany = utworzAktualizujTowarWErpNaBazieDanychZeSklepu(klientAPI, null, productToCreate, sparowaneCenyList, stawkiVatList, manufacturers);

                        if(towarUtworzonyLubAktualizowany < 1)
                        {
                            DodajWydarzenieBledu();
                            logger.Info($"PobierzTowaryDoErp - nie udało się utworzyć towaru product_id={productToCreate.product_id}");
                        }
                        else
                            DodajWydarzenieTworzenia();

                        bar.IncreaseBar();
                    }

                    logger.Info($"PobierzTowaryDoErp - zakończono proces tworzenia nowych kartotek ERP ({shopProductsToCreate.Count})");
                }

                // Updating already paired records is optional and runs only when this setting is
                // on.
                if (settings.PobTowarowAktualizujIstniejaceKartoteki)
                {
                    bar.ResetBar();
                    bar.Text("Import towarów - aktualizacja kartotek towarowych.");
                    logger.Info($"PobierzTowaryDoErp - początek procesu aktualizacji kartotek ERP");

                    List<GetProduct> shopProductsToUpdate = shopProducts.Where(x => sparowaneTowaryIdList.Contains(x.id)).ToList();
                    // When nothing needs updating, the method returns before the final log line,
                    // but the finally block still writes the summary.
                    if (shopProductsToUpdate.Count == 0)
                    {
                        logger.Info($"PobierzTowaryDoErp - nie znaleziono towarów do aktualizacji.");
                        return;
                    }
                    Dictionary<int, Product> productResponseDict = pobierzDaneListyProduktow(katalog.inventory_id, shopProductsToUpdate.Select(x => x.id).ToList());
                    productResponseDict.ToList().ForEach(x => x.Value.product_id = x.Key);
                    List<Product> productsToUpdate = productResponseDict.Select(x => x.Value).ToList();

                    bar.Maximum(Math.Max(1, productsToUpdate.Count));

                    foreach (var towarDoAktualizacji in productsToUpdate)
                    {
                        try
                        {
                            // Finds the paired ERP item by shop id. The ERP item list and the
                            // update list come from the same paired ids.
                            var towar = paringTowaryList.FirstOrDefault(x => x.ShopId == towarDoAktualizacji.product_id);

                            // In differential mode, a product is updated only if the shop log has
                            // entries of types 2 and 5 since the item's last download. A missing
                            // download date falls back to 1 January 2000, so the whole log from
                            // that date counts.
                            if (settings.PobTowarowAktualizacjaRoznicowa)
                            {
                                DateTime dataOstatniegoImportu = towar.DataPobrania ?? new DateTime(2000, 1, 1);
                                List<ProductLog> productLogResponseList = getInventoryProductLogs(towarDoAktualizacji.product_id.Value, new List<int> { 2, 5 }, dataOstatniegoImportu);
                                // With no log entries, the product is skipped without counting any
                                // event. The finally block still advances the bar.
                                if (productLogResponseList == null || productLogResponseList.Count == 0)
                                    continue;
                            }

                            // The result is not checked here. An update event is counted whenever
                            // the call does not throw.
                            utworzAktualizujTowarWErpNaBazieDanychZeSklepu(klientAPI, towar, towarDoAktualizacji, sparowaneCenyList, stawkiVatList, manufacturers);

                            DodajWydarzenieAktualizacji();
                        }
                        catch (Exception ex)
                        {
                            DodajWydarzenieBledu();
                            logger.Error($"PobierzTowaryDoErp - wystąpił błąd aktualizacji towaru shopId ={towarDoAktualizacji.product_id}. {ex.Message}");
                        }
                        finally
                        {
                            bar.IncreaseBar();
                        }
                    }
                    logger.Info($"PobierzTowaryDoErp - zakończenie procesu aktualizacji kartotek ERP");
                }

                logger.Info($"PobierzTowaryDoErp - zakończono pobieranie towarów");
            }
            catch (Exception ex)
            {
                DodajWydarzenieBledu();
                ex.ErrorLog();
            }
            finally
            {
                string komunikat = UtworzKomunikatWydarzen();
                bar.Text($"Import towarów - Zakończono. {komunikat}");
                bar.FillInBar();
                // The client is disposed here in every case, so the caller must not reuse
                // klientAPI after this call.
                klientAPI.Dispose();
            }
        }

        #endregion

        #region Eksport faktur

        /// <summary>
        /// Pobiera listę serii faktur
        /// </summary>
        /// <returns></returns>
        public Dictionary<int, string> PobierzSerieFaktur()
        {
            try
            {
                // Keeps only series of type "INVOICE" and maps their id to their name. Any
                // exception, including a duplicate id in ToDictionary, is logged and gives an
                // empty dictionary, so callers cannot tell a failure apart from having no series.
                return getSeries().Where(x => x.type == "INVOICE").ToDictionary(x => x.id, x => x.name);
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                return new Dictionary<int, string>();
            }
        }

        /// <summary>
        /// Przesyła faktury do sklepu
        /// </summary>
        public void PrzeslijFaktury(KlientAPI klientAPI)
        {
            Logger logger = Logger.GetInstance();
            ProgressBar bar = ProgressBar.GetInstance();
            ResetujWydarzenia();

            logger.Info($"PrzeslijFaktury - START");

            try
            {
                walidacjaTokenaApi();

                Settings settings = Settings.GetInstance();
                ModelsService modelsService = ModelsService.GetInstance();

                // A null dataOd means no date filter. Otherwise the start is counted back from the
                // current UTC time. For example, OstatnieTygodnie gives now minus 7 days and
                // OstatnieMiesiace gives now minus one month. OdOkreslonejDaty uses midnight of
                // the configured date. Any other non-BezFiltra value leaves dataOd at the current
                // time.
                DateTime? dataOd = null;
                if (settings.WysylkaFakturDatyZlozeniaZamowienia != (int)WysylkaFakturDatyZlozeniaZamowieniaEnum.BezFiltra)
                {
                    dataOd = DateTime.UtcNow;
                    if (settings.WysylkaFakturDatyZlozeniaZamowienia == (int)WysylkaFakturDatyZlozeniaZamowieniaEnum.Dzis)
                        dataOd = dataOd.Value.AddDays(-1);
                    else if (settings.WysylkaFakturDatyZlozeniaZamowienia == (int)WysylkaFakturDatyZlozeniaZamowieniaEnum.OstatnieTygodnie)
                        dataOd = dataOd.Value.AddDays(-7);
                    else if (settings.WysylkaFakturDatyZlozeniaZamowienia == (int)WysylkaFakturDatyZlozeniaZamowieniaEnum.OstatnieMiesiace)
                        dataOd = dataOd.Value.AddMonths(-1);
                    else if (settings.WysylkaFakturDatyZlozeniaZamowienia == (int)WysylkaFakturDatyZlozeniaZamowieniaEnum.OdOkreslonejDaty)
                        dataOd = settings.WysylkaFakturDataGraniczna.Date;
                    else if (settings.WysylkaFakturDatyZlozeniaZamowienia == (int)WysylkaFakturDatyZlozeniaZamowieniaEnum.DataWczytaniaNowychZamowien)
                        dataOd = dataOd.Value.AddDays((-3)); //wydłużony okres przeszukiwania danych ze względu na priorytetowe import zamówień
                }

                bar.Text("Eksport faktur - pobieranie faktur do wysyłki.");
                // Loads the orders to handle. The PDF flag is passed along with the start date.
                List<ZamowienieBase> fakturyDobieglePrzeslaneDoSklepu = modelsService.Zamowienie.PobierzZamowieniaDoWyslaniaFaktur(dataOd, settings.WysylkaFakturGenerujPdfFaktury);
                // Only entries with no shop invoice id yet get an invoice created in the shop. The
                // others already have one.
                List<ZamowienieBase> fakturyDobieglePrzeslaneDoSklepuTylkoBezFolderu = fakturyDobieglePrzeslaneDoSklepu.Where(x => x.FaShopId == null).ToList();

                // The invoice series is checked only after the order list is loaded, but before
                // any shop write. The exception goes to the outer catch, so no invoice is sent.
                if (settings.WysylkaFakturSeriaFakturySklep == 0)
                    throw new Exception($"Nie ustawiono serii faktury");

                bar.Maximum(Math.Max(1, fakturyDobieglePrzeslaneDoSklepuTylkoBezFolderu.Count));

                foreach (var fakturaDoPrzeslania in fakturyDobieglePrzeslaneDoSklepuTylkoBezFolderu)
                {
                    bar.Text("Eksport faktur - wystawianie faktur w sklepie.");
                    try
                    {
                        // A returned id of 0 means the shop did not create the invoice. That order
                        // is counted as an error and skipped.
                        int invoiceShopId = addInvoice(fakturaDoPrzeslania.ShopId.Value, settings.WysylkaFakturSeriaFakturySklep);
                        if (invoiceShopId == 0)
                        {
                            DodajWydarzenieBledu();
                            logger.Error($"PrzeslijFaktury - nie udało się wygenerować w sklepie faktury do zamówienia shopId={fakturaDoPrzeslania.ShopId.Value}");
                            continue;
                        }
                        logger.Info($"PrzeslijFaktury - wygenerwano w sklepie fakturę do zamówienia shopId={fakturaDoPrzeslania.ShopId.Value} ({invoiceShopId})");
                        // The shop invoice id is stored and saved at once, so a later run will not
                        // create a second invoice for the same order. The same object also sits in
                        // the full list, so the PDF stage below sees it.
                        fakturaDoPrzeslania.FaShopId = invoiceShopId;
                        fakturaDoPrzeslania.AktualizujTabeleSynchronizacjiFaktur();
                        DodajWydarzenieTworzenia();
                    }
                    catch (Exception ex)
                    {
                        DodajWydarzenieBledu();
                        logger.Error($"PrzeslijFaktury - błąd generowania faktury w sklepie do zamówienia shopId={fakturaDoPrzeslania.ShopId}. {ex.Message}");
                    }
                    finally
                    {
                        bar.IncreaseBar();
                    }
                }
                
                // The PDF stage runs only when PDF generation is enabled, the same flag that was
                // passed to the order query.
                if (settings.WysylkaFakturGenerujPdfFaktury)
                {
                    // Selects invoices that exist in the shop but whose print has not been sent.
                    // This includes invoices from earlier runs and those created just above.
                    List<ZamowienieBase> fakturyDoPrzeslaniaDoSklepu = fakturyDobieglePrzeslaneDoSklepu.Where(x => x.FaShopId != null && x.PrzeslanoWydrukFa == false).ToList();
                    if (fakturyDoPrzeslaniaDoSklepu.Any())
                    {
                        bar.ResetBar();
                        bar.Maximum(Math.Max(1, fakturyDoPrzeslaniaDoSklepu.Count));

                        foreach (var fakturaDoPrzeslania in fakturyDoPrzeslaniaDoSklepu)
                        {
                            bar.Text("Eksport faktur - wysyłka wydruków PDF.");
                            string wydrukPath = "";
                            try
                            {
                                // Chooses the print: the custom print from settings or the default
                                // one. A per-marketplace entry overrides it only when the order
                                // has a marketplace id, the feature is on, the list is not empty,
                                // and the matching entry has a WydrukId greater than 0.
                                WydrukBase wydrukFaktury = settings.WysylkaFakturWlasnyWydrukFa ? settings.WysylkaFakturWydrukFaktury : modelsService.Wydruk.DomyslnyWydrukFaktury();
                                if (fakturaDoPrzeslania.ShopMarketplaceId != null && settings.WysylkaFakturIndywWydrukDlaSklepuList != null &&
                                    settings.WysylkaFakturIndywWydrukDlaSklepuList.Any() && settings.WysylkaFakturIndywidWydrukiDlaMarketplacow)
                                {
                                    var indywWydrukSklepu = settings.WysylkaFakturIndywWydrukDlaSklepuList
                                                                    .FirstOrDefault(x => x.SklepId == fakturaDoPrzeslania.ShopMarketplaceId.Value);
                                    if (indywWydrukSklepu != null && indywWydrukSklepu.Wydruk.WydrukId > 0)
                                    {
                                        wydrukFaktury = indywWydrukSklepu.Wydruk;
                                    }
                                }

                                // Optima and XL need different filter expressions for the print.
                                // Only the Optima branch also passes the ERP invoice id as the
                                // IDENTYFIKATOR parameter.
                                if (settings.ErpTyp == ErpTypEnum.Optima)
                                {
                                    var parametry = new Dictionary<string, object>();
                                    parametry.Add("IDENTYFIKATOR", fakturaDoPrzeslania.FaErpId);
                                    wydrukPath = GenerowanieWydrukuOptima(wydrukFaktury,
                                                                $"TrN_TrNId = {fakturaDoPrzeslania.FaErpId}",
                                                                parametry);
                                }
                                else
                                    wydrukPath = GenerowanieWydrukuXL(klientAPI, wydrukFaktury,
                                                                $"(TrN_GIDTyp=2033 AND TrN_GIDNumer={fakturaDoPrzeslania.FaErpId})");

                                // An empty path means no print was produced. The continue still
                                // passes through the finally block, so the bar advances.
                                if (string.IsNullOrEmpty(wydrukPath))
                                {
                                    DodajWydarzenieBledu();
                                    logger.Error($"PrzeslijFaktury - nie udało się wygenerować wydruku faktury erpId={fakturaDoPrzeslania.FaErpId}");
                                    continue;
                                }

                                // The whole print file is read into memory and sent as Base64,
                                // together with the ERP invoice number.
                                byte[] filebyte = File.ReadAllBytes(wydrukPath);
                                string fileBase64 = Convert.ToBase64String(filebyte);

                                bool send = addOrderInvoiceFile(fakturaDoPrzeslania.FaShopId.Value, fileBase64, fakturaDoPrzeslania.FaErpNumer);
                                if (!send)
                                {
                                    DodajWydarzenieBledu();
                                    logger.Error($"PrzeslijFaktury - nie udało się przesłać wydruku faktury do faktury ze sklepu shopId={fakturaDoPrzeslania.FaShopId.Value}");
                                    continue;
                                }
                                else
                                {
                                    // Marks the print as sent and saves the flag, so later runs
                                    // select this invoice no longer.
                                    fakturaDoPrzeslania.PrzeslanoWydrukFa = true;
                                    fakturaDoPrzeslania.AktualizujTabeleSynchronizacjiFaktur();
                                    logger.Info($"PrzeslijFaktury - przesłano wydruku faktury do faktury ze sklepu shopId={fakturaDoPrzeslania.FaShopId.Value}");
                                    DodajWydarzenieAktualizacji();
                                }
                            }
                            catch (Exception ex)
                            {
                                DodajWydarzenieBledu();
                                logger.Error($"PrzeslijFaktury - błąd generowania wydruku faktury erpId={fakturaDoPrzeslania.FaErpId}. {ex.Message}");
                            }
                            finally
                            {
                                // The print file is deleted whether or not the upload worked. A
                                // failed delete counts as a separate error, so one invoice can add
                                // two error events.
                                if (!string.IsNullOrEmpty(wydrukPath) && File.Exists(wydrukPath))
                                {
                                    try
                                    {
                                        File.Delete(wydrukPath);
                                    }
                                    catch (Exception ex)
                                    {
                                        DodajWydarzenieBledu();
                                        logger.Error($"PrzeslijFaktury - błąd usuwania pliku wydruku {wydrukPath}. {ex.Message}");
                                    }
                                }

                                bar.IncreaseBar();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DodajWydarzenieBledu();
                ex.ErrorLog();
            }
            finally
            {
                string komunikat = UtworzKomunikatWydarzen();
                bar.Text($"Eksport faktur - Zakończono. {komunikat}");
                bar.FillInBar();
                // Uses the null-conditional form, so a null client is tolerated here.
                klientAPI?.Dispose();
            }
        }

        #endregion

        #region Parowanie towarów

        /// <summary>
        /// Takes no API client and disposes none. Variants are included in pairing only when
        /// parujWarianty is true.
        /// </summary>
        public void ParujTowary(bool parujWarianty)
        {
            Logger logger = Logger.GetInstance();
            ProgressBar bar = ProgressBar.GetInstance();
            ResetujWydarzenia();

            logger.Info($"ParujTowary - START");

            try
            {
                walidacjaTokenaApi();

                Settings settings = Settings.GetInstance();
                ModelsService modelService = ModelsService.GetInstance();

                bar.Text("Parowanie towarów - pobieranie katalogów.");
                List<InventoryResponse> katalogi = getInventories();
                if (katalogi.Count == 0)
                {
                    DodajWydarzenieBledu();
                    logger.Info($"ParujTowary - nie udało się pobrać listy katalogów.");
                    return;
                }
                InventoryResponse katalog = katalogi.First();

                // Pairing also reads only the first inventory.
                List<GetProduct> shopProducts = pobierzTowaryZeSklepu("Parowanie towarów", katalog);

                if(parujWarianty)
                {
                    // Fetches full product data only to reach the variants. Each variant becomes a
                    // GetProduct with the variant's own id, name, EAN and SKU, so it is paired
                    // like a normal product.
                    Dictionary<int, Product> productResponseDict = pobierzDaneListyProduktow(katalog.inventory_id, shopProducts.Select(x => x.id).ToList());

                    List<GetProduct> variants = new List<GetProduct>();

                    productResponseDict.Where(x => x.Value.Variants != null)
                                        .SelectMany(x => x.Value.Variants) 
                                        .ToList()
                                        .ForEach(x => variants.Add(new GetProduct
                                        {
                                            id = x.Key,
                                            name = x.Value.name,
                                            ean = x.Value.ean,
                                            sku = x.Value.sku,
                                        }));

                    shopProducts.AddRange(variants);
                }

                // Removing stale pairings is optional. The shop ids passed in include variant ids
                // when variants were added above.
                if (settings.SerwisUsuwajNieaktualneParowaniaTowarow)
                {
                    List<TowarBase> nieaktualneParowaniaList = modelService.Towar.PobierzNieaktualneParowania(shopProducts.Select(x => x.id).ToList());
                    
                    bar.Text($"Pobrano {nieaktualneParowaniaList.Count} nieaktualnych parowań z bazy danych.");
                    logger.Info($"Pobrano {nieaktualneParowaniaList.Count} nieaktualnych parowań z bazy danych.");

                    List<int> idTowaroduDoRozparowaniaPoZwerfyfikowaniu = null;

                    // The user is asked only when stale pairings exist and confirmation is
                    // enabled. The user's choice, which may be null, replaces the full list.
                    if (nieaktualneParowaniaList.Any() && settings.SerwisPytajPrzedUsunieciemPowiazanTowarow == true)
                    {
                        Func<List<TowarBase>, List<int>> funkcja = (par) =>
                        {
                            return this.otworzListeNieaktualnychParowan(par);
                        };
                        // The dialog is shown through MainThreadDelegate.InvokeParam, so it opens
                        // from the main thread and not from this method's thread. The result is
                        // cast back to List<int>.
                        idTowaroduDoRozparowaniaPoZwerfyfikowaniu = (List<int>)MainThreadDelegate.InvokeParam(funkcja, nieaktualneParowaniaList);
                    }
                    else
                    {
                        // Without confirmation, every stale pairing is removed. An empty list
                        // gives an empty id list, so nothing happens.
                        if(nieaktualneParowaniaList != null)
                            idTowaroduDoRozparowaniaPoZwerfyfikowaniu = nieaktualneParowaniaList.Select(x => x.Id).ToList();
                    }
                    

                    if (idTowaroduDoRozparowaniaPoZwerfyfikowaniu != null && idTowaroduDoRozparowaniaPoZwerfyfikowaniu.Any())
                    {
                        // Each id is unpaired on its own. This has no per-item try, so an
                        // exception stops the remaining removals through the outer catch.
                        idTowaroduDoRozparowaniaPoZwerfyfikowaniu.ForEach(x =>
                        {
                            modelService.Towar.RozparujTowar(x);
                        });
                        bar.Text($"Usunięto {idTowaroduDoRozparowaniaPoZwerfyfikowaniu.Count} nieaktualnych parowań z bazy danych.");
                        logger.Info($"Usunięto {idTowaroduDoRozparowaniaPoZwerfyfikowaniu.Count} nieaktualnych parowań z bazy danych.");
                    }
                }

                bar.Text("Parowanie towarów - pobieranie towarów z ERP.");
                List<TowarBase> paringTowaryList = modelService.Towar.PobierzTowaryDoSparowania();
                bar.Text("Parowanie towarów - pobieranie listy sparowanych towarów.");
                List<TowarBase> sparowaneTowaryDataList = modelService.Towar.PobierzSparowaneTowary(false);
                List<int?> sparowaneTowaryIdList = sparowaneTowaryDataList.Select(x => x.ShopId).ToList();

                // Only shop products not yet paired with any ERP item are candidates.
                List<GetProduct> niesparowaneTowaryShopProducts = shopProducts.Where(x => !sparowaneTowaryIdList.Contains(x.id)).ToList();

                if (paringTowaryList.Count > 0)
                {
                    bar.Text("Parowanie towarów - przegląd listy niesparowanych towarów z ERP.");
                    logger.Info($"ParujTowary - początek procesu parowania ({paringTowaryList.Count})");

                    // Overwrites each candidate's name with the field chosen for matching: EAN,
                    // SKU or the id as text. For any other setting, the shop name itself is
                    // compared. For example, with "kod" a product with SKU "A-1" matches an ERP
                    // item whose Kod is "A-1".
                    niesparowaneTowaryShopProducts.ForEach(x =>
                    {
                        if (settings.SerwisPoleWSklepieParowaniaTowarow == PolaWSklepieDoParowaniaTowarowEnum.Ean.ToString())
                            x.name = x.ean;
                        else if (settings.SerwisPoleWSklepieParowaniaTowarow == PolaWSklepieDoParowaniaTowarowEnum.kod.ToString())
                            x.name = x.sku;
                        else if (settings.SerwisPoleWSklepieParowaniaTowarow == PolaWSklepieDoParowaniaTowarowEnum.PrestaShopId.ToString())
                            x.name = x.id.ToString();
                    });

                    bar.Maximum(Math.Max(1, paringTowaryList.Count));

                    foreach (var towarDoParowania in paringTowaryList)
                    {
                        // The match is exact and case-sensitive. ERP items with no match do not
                        // advance the bar.
                        List<GetProduct> shopProductList = niesparowaneTowaryShopProducts.Where(x => x.name == towarDoParowania.Kod).ToList();
                        if(shopProductList != null && shopProductList.Any()) 
                        {
                            // When several shop products match, each is assigned and saved in
                            // turn. The ERP item keeps the last ShopId, and each save counts as an
                            // update. The bar advances once per match, so its count need not equal
                            // the maximum.
                            foreach (var shopProduct in shopProductList)
                            {
                                try
                                {
                                    towarDoParowania.ShopId = shopProduct.id;
                                    towarDoParowania.AktualizujTabeleSynchronizacjiTowaru(RodzajAktualizacjiTabeliSynchronizacjiEnum.Aktualizacja);
                                    DodajWydarzenieAktualizacji();
                                }
                                catch (Exception ex)
                                {
                                    DodajWydarzenieBledu();
                                    logger.Error($"ParujTowary - wystąpił błąd podczas parowania towaru {towarDoParowania.Kod}. {ex.Message}");
                                }
                                finally
                                {
                                    bar.IncreaseBar();
                                }
                            }  
                        }
                    }
                    logger.Info($"ParujTowary - zakończono proces parowania towarów ({paringTowaryList.Count})");
                }
            }
            catch (Exception ex)
            {
                DodajWydarzenieBledu();
                ex.ErrorLog();
            }
            finally
            {
                string komunikat = UtworzKomunikatWydarzen();
                bar.Text($"Parowanie towarów - Zakończono. {komunikat}");
                bar.FillInBar();
            }
        }

        /// <summary>
        /// Shows the stale pairings in a modal form and returns the form's NieaktualneParowania
        /// list, read after the dialog closes and before the using block disposes the form. The
        /// result may be null.
        /// </summary>
        private List<int> otworzListeNieaktualnychParowan(List<TowarBase> nieaktualneParowaniaList)
        {
            List<int> nieaktualneParowania = null;

            using (NieaktualneParowaniaTowarowForm nieaktualneParowaniaForm = new NieaktualneParowaniaTowarowForm(nieaktualneParowaniaList))
            {
                nieaktualneParowaniaForm.ShowDialog();
                nieaktualneParowania = nieaktualneParowaniaForm.NieaktualneParowania;
            }
            return nieaktualneParowania;
        }

        #endregion
    }
}
