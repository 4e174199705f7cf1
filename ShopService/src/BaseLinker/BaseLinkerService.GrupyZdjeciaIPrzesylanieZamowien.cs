/*
 * Reads products and categories from the shop's first inventory, pairs ERP product groups with
 * shop categories, and sends product images, orders and shipping labels from the ERP to the shop.
 * Each method first calls walidacjaTokenaApi. Where a method needs an inventory, it uses only the
 * first one that getInventories returns. The four batch methods follow one pattern: reset the
 * event tallies, size the progress bar, and handle each item in its own try/catch so that one
 * failure is logged and counted without stopping the run. They advance the bar in a finally block
 * and show the tally summary in the outer finally. Items that succeed are written back through
 * AktualizujTabeleSynchronizacji.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Utilities.ExtentionsMethods;
using Models;
using Models.TwrGrupa;
using Models.Towar;
using Utilities;
using System.IO;
using Models.Zdjecie;
using Models.Zamowienie;
using System.Diagnostics;
using Models.ListPrzewozowy;
using Models.DokumentPozycja;

namespace ShopService.BaseLinker
{
    public partial class BaseLinkerService : ShopService, Interfaces.IShopService
    {
        /// <summary>
        /// Builds a flat list of shop products with SKU and shop id, taken from the first inventory
        /// only. When warianty is true, it also appends each variant as its own entry after all the
        /// parent products. A variant entry has RepShopId set to its parent product's id and
        /// Wariant set to true. The method returns null, not an empty list, when no inventory comes
        /// back. Any exception is logged through ErrorLog and rethrown to the caller.
        /// </summary>
        public List<TowarBase> PobierzTowaryZeSklepu(bool warianty)
        {
            Logger logger = Logger.GetInstance();
            logger.Info("PobierzTowaryZeSklepu - START");
            try
            {
                walidacjaTokenaApi();

                List<InventoryResponse> inventoryList = getInventories();
                if (inventoryList.Count == 0)
                {
                    logger.Info("PobierzTowaryZeSklepu - nie udało się pobrać listy katalogów.");
                    return null;
                }

                Settings settings = Settings.GetInstance();
                Models.ModelsService modelService = Models.ModelsService.GetInstance();
                InventoryResponse katalog = inventoryList.First();
                List<GetProduct> towarySklepu = pobierzTowaryZeSklepu("", katalog);
                // Each item from the shop becomes a new model object holding only its SKU and shop
                // id. No other fields are filled here.
                List<TowarBase> towaySklepList = towarySklepu.Select(x =>
                {
                    TowarBase towar = modelService.Towar.UtworzObiektTowaru();
                    towar.SKU = x.sku;
                    towar.ShopId = x.id;
                    return towar;
                }).ToList();
                if (warianty)
                {
                    // Product details are fetched in one call for every id in the listing, keyed
                    // by product id. The variants are read from these details, not from the plain
                    // listing.
                    Dictionary<int, Product> productDictionary = pobierzDaneListyProduktow(katalog.inventory_id, towarySklepu.Select(x => x.id).ToList());
                    productDictionary.ToList().ForEach(p =>
                    {
                        // Products without variants add nothing. Returning here only ends this
                        // lambda, so the ForEach moves on to the next product.
                        if (p.Value.Variants == null)
                        {
                            return;
                        }
                        p.Value.Variants.ToList().ForEach(v =>
                        {
                            TowarBase towar = modelService.Towar.UtworzObiektTowaru();
                            // For a variant, ShopId holds the variant's own key. RepShopId links
                            // the entry back to the parent product's key, so a caller can tell
                            // parents and variants apart.
                            towar.ShopId = v.Key;
                            towar.SKU = v.Value.sku;
                            towar.RepShopId = p.Key;
                            towar.Wariant = true;
                            towaySklepList.Add(towar);
                        });
                    });
                }
                return towaySklepList;
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }

        /// <summary>
        /// Returns the categories of the first inventory as ERP group model objects. The category
        /// id, the parent id and the name are passed through as given, with the name supplied
        /// twice. The method returns null when there are no inventories, and rethrows any exception
        /// after logging it.
        /// </summary>
        public List<TwrGrupaBase> PobierzGrupyTowaroweZeSklepu()
        {
            Logger logger = Logger.GetInstance();
            logger.Info("PobierzGrupyTowaroweZeSklepu - START");
            try
            {
                walidacjaTokenaApi();

                List<InventoryResponse> inventoryList = getInventories();
                if (inventoryList.Count == 0)
                {
                    logger.Info("PobierzGrupyTowaroweZeSklepu - nie udało się pobrać listy katalogów.");
                    return null;
                }

                Settings settings = Settings.GetInstance();
                Models.ModelsService modelService = Models.ModelsService.GetInstance();
                InventoryResponse katalog = inventoryList.First();
                List<Category> grupyShopList = getInventoryCategories(katalog.inventory_id);
                return grupyShopList.Select(x => modelService.TwrGrupa.UtworzObiektTwrGrupy(x.category_id, x.parent_id, x.name, x.name)).ToList();
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }

        /// <summary>
        /// Links unpaired ERP groups to existing shop categories by matching name (or code) and
        /// parent. It never creates categories on the shop. Exceptions are logged and counted but
        /// not rethrown, so the caller only sees the result through the event summary on the
        /// progress bar.
        /// </summary>
        public void ParujGrupyTowarowe()
        {
            Logger logger = Logger.GetInstance();
            ProgressBar progressBar = ProgressBar.GetInstance();
            ResetujWydarzenia();
            logger.Info("ParujGrupyTowarowe - START");
            try
            {
                walidacjaTokenaApi();

                Settings settings = Settings.GetInstance();
                Models.ModelsService modelService = Models.ModelsService.GetInstance();

                progressBar.Text("Parowanie grup towarowych - pobieranie katalogów.");
                List<InventoryResponse> inventoryList = getInventories();
                if (inventoryList.Count == 0)
                {
                    DodajWydarzenieBledu();
                    logger.Info("ParujGrupyTowarowe - nie udało się pobrać listy katalogów.");
                    return;
                }

                InventoryResponse katalog = inventoryList.First();
                progressBar.Text("Parowanie grup towarowych - pobieranie grup towarowych na sklepie.");
                List<Category> grupyShopList = getInventoryCategories(katalog.inventory_id);
                progressBar.Text("Parowanie grup towarowych - pobieranie grup towarowych z ERP.");
                // The tree decides the order and the set of groups visited. The flat list supplies
                // the editable group objects that hold the shop pairing fields.
                Dictionary<int, string> grupyErpTree = modelService.TwrGrupa.PobierzDrzewoGrupTowarowychErp();
                List<TwrGrupaBase> grupyErpList = modelService.TwrGrupa.PobierzListeGrupErp(true);

                List<int> grupyDomyslneDlaTwrList = new List<int>();
                // The default groups are the candidates allowed to pair with root-level shop
                // categories. This is either the configured parent group itself, or its direct
                // children in the ERP when the parent is not to be included.
                if (settings.TwrGrupyUwzgledniajGrupeNadrzedna)
                    grupyDomyslneDlaTwrList.Add(settings.TwrGrupyGrupaNadrzednaId);
                else
                {
                    grupyDomyslneDlaTwrList = grupyErpList.Where(x => x.ParentErpId == settings.TwrGrupyGrupaNadrzednaId).Select(x => x.GrupaErpId).ToList();
                }

                progressBar.ResetBar();
                // The maximum is kept at 1 or more so that an empty tree still gives the bar a
                // valid range for FillInBar.
                progressBar.Maximum(Math.Max(1, grupyErpTree.Count));

                foreach (KeyValuePair<int, string> grupaDrzewo in grupyErpTree)
                {
                    try
                    {
                        // A tree entry with no matching object in the flat list is skipped without
                        // counting an event. The bar still advances, because the finally block
                        // runs on continue.
                        TwrGrupaBase grupaErp = grupyErpList.FirstOrDefault(x => x.GrupaErpId == grupaDrzewo.Key);
                        if (grupaErp == null)
                        {
                            continue;
                        }
                        // A group is only a candidate if it has no shop id yet and it can be
                        // placed. That means its parent is already paired, or it is one of the
                        // default groups that belong at the root.
                        if (!grupaErp.GrupaShopId.HasValue &&
                                (
                                    (grupaErp.ParentShopId.HasValue) ||
                                    (grupyDomyslneDlaTwrList.Contains(grupaErp.GrupaErpId))
                                )
                        )
                        {
                            Category pairedCategory = null;
                            // With this setting the group's Kod is overwritten by its Nazwa, so
                            // the match below compares shop category names against the ERP name
                            // instead of the code.
                            if (settings.TwrGrupyPoleErpZNazwa == TwrGrupaPoleErpZNazwaEnum.Nazwa)
                                grupaErp.Kod = grupaErp.Nazwa;
                            // A child is looked for under its paired parent. A default group is
                            // looked for among root categories, where parent_id is 0. Names must
                            // match exactly. When several categories share a name and parent, the
                            // first one wins.
                            if (grupaErp.ParentShopId.HasValue)
                                pairedCategory = grupyShopList.FirstOrDefault(x => x.name == grupaErp.Kod && x.parent_id == grupaErp.ParentShopId.Value);
                            else if (grupyDomyslneDlaTwrList.Contains(grupaErp.GrupaErpId))
                                pairedCategory = grupyShopList.FirstOrDefault(x => x.name == grupaErp.Kod && x.parent_id == 0);

                            if (pairedCategory != null)
                            {
                                grupaErp.GrupaShopId = pairedCategory.category_id;
                                grupaErp.AktualizujTabeleSynchronizacji();

                                // Giving the direct children of the new pair their ParentShopId
                                // makes them candidates. If the tree yields a child after its
                                // parent, that child can be paired in this same run. Otherwise it
                                // has to wait for a later run.
                                grupyErpList.Where(x => x.ParentErpId == grupaErp.GrupaErpId).ToList().ForEach(x => x.ParentShopId = grupaErp.GrupaShopId);
                                DodajWydarzenieAktualizacji();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        logger.Error("ParujGrupyTowarowe - błąd parowania " + grupaDrzewo.Value.Trim() + ". " + ex.Message);
                        DodajWydarzenieBledu();
                    }
                    finally
                    {
                        progressBar.IncreaseBar();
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
                progressBar.Text("Parowanie grup towarowych - Zakończono. " + komunikat);
                progressBar.FillInBar();
            }
        }

        /// <summary>
        /// Replaces the shop images of each product due for an image update. The images come from a
        /// folder per product or from the ERP, and the method records what was sent. For each
        /// product it first clears the shop images, then clears the matching sync records, then
        /// uploads up to 16 images and records them only when the upload succeeds. Unlike the other
        /// batch methods, an exception outside the product loop is rethrown after being counted.
        /// </summary>
        public void PrzeslijZdjecia()
        {
            Logger logger = Logger.GetInstance();
            ProgressBar progressBar = ProgressBar.GetInstance();
            ResetujWydarzenia();
            logger.Info("PrzeslijZdjecia - START");
            try
            {
                walidacjaTokenaApi();

                Settings settings = Settings.GetInstance();
                Models.ModelsService modelService = Models.ModelsService.GetInstance();

                progressBar.Text("Przesyłanie zdjęć - pobieranie katalogów.");
                List<InventoryResponse> inventoryList = getInventories();
                if (inventoryList.Count == 0)
                {
                    DodajWydarzenieBledu();
                    logger.Info("PrzeslijZdjecia - nie udało się pobrać listy katalogów.");
                    return;
                }

                InventoryResponse katalog = inventoryList.First();
                progressBar.Text("Przesyłanie zdjęć - pobieranie towarów do przesłania zdjęć.");
                // With no configured image attributes, an empty list is passed, both to select the
                // products and to fetch ERP images later.
                List<int> atrybutZdjecList = settings.KonfZdjeciaAtrybutyList == null ? new List<int>() : settings.KonfZdjeciaAtrybutyList.Select(x => x.AtrybutId).ToList();
                List<TowarBase> produktyDoPrzeslania = modelService.Towar.PobierzTowaryDoAktualizacjiZdjec(atrybutZdjecList);
                // Product folders are only created when automatic creation is enabled and images
                // come from folders. A missing root folder is logged as an error, but the upload
                // loop below still runs.
                if (settings.KonfZdjeciaAutoTworzenieFolderowTowarow && settings.KonfZdjeciaZrodlo == ZrodloZdjecEnum.Folder)
                {
                    progressBar.Text("Przesyłanie zdjęć - tworzenie katalogów zdjęć dla poszczególnych towarów.");
                    if (!Directory.Exists(settings.KonfZdjeciaSciezkaFolderu))
                    {
                        logger.Error("PrzeslijZdjecia - folder " + settings.KonfZdjeciaSciezkaFolderu + " do magazynowania zdjęć nie istnieje");
                        DodajWydarzenieBledu();
                    }
                    else
                    {
                        produktyDoPrzeslania.ForEach(towar =>
                        {
                            try
                            {
                                GenerowanieFolderowZdjec(towar);
                            }
                            catch (Exception ex)
                            {
                                logger.Error("PrzeslijZdjecia - błąd tworzenia folderu dla towaru " + towar.Kod + ". " + ex.Message);
                                DodajWydarzenieBledu();
                            }
                        });
                    }
                }

                progressBar.ResetBar();
                // The bar is sized to the product list before the debugger filter below is
                // applied.
                progressBar.Maximum(Math.Max(1, produktyDoPrzeslania.Count));

                progressBar.Text("Przesyłanie zdjęć - przesyłanie do zdjęć pobranych towarów.");
                if (Debugger.IsAttached)
                    produktyDoPrzeslania = produktyDoPrzeslania.Where(x => x.Kod == "KUBEK!!!").ToList();
                foreach (TowarBase towar in produktyDoPrzeslania)
                {
                    try
                    {
                        List<ZdjecieBase> zdjeciaDoWyslania = new List<ZdjecieBase>();
                        // The folder branch decides whether anything changed since the last
                        // upload. The other branch always takes the ERP images chosen by the
                        // attribute list and re-sends them.
                        if (settings.KonfZdjeciaZrodlo == ZrodloZdjecEnum.Folder)
                        {
                            string sciezkaFolderuZdjec = UtworzSciezkeDoFolderuZdjec(settings, towar);
                            // A product without its own image folder is counted as skipped, not as
                            // failed.
                            if (!Directory.Exists(sciezkaFolderuZdjec))
                            {
                                logger.Info("PrzeslijZdjecia - nie znaleziono scieżki zdjęć " + sciezkaFolderuZdjec + " dla towaru " + towar.Kod + ".");
                                DodajWydarzeniePominiecia();
                                continue;
                            }

                            bool potrzebnaAktualizacja = false;
                            List<string> wszystkiePliki = Directory.GetFiles(sciezkaFolderuZdjec).ToList();
                            // Only files whose lowercased extension is in rozszerzeniaZdjecList
                            // count as images. Other files in the folder are ignored.
                            List<string> filenames = Directory.GetFiles(sciezkaFolderuZdjec).Where(x => rozszerzeniaZdjecList.Contains(Path.GetExtension(x).ToLower())).ToList();
                            if (settings.ZdjeciaAktualizacjaRoznicowa)
                            {
                                // In differential mode, the records of earlier uploads are
                                // compared with the folder. Only records whose type matches the
                                // current source are considered.
                                zdjeciaDoWyslania = modelService.Zdjecie.PobierzListePrzeslanychZdjecTowaru(towar.ErpId).Where(x => x.Typ == (int)settings.KonfZdjeciaZrodlo).ToList();
                                List<string> zdjeciaPrzeslaneNazwy = zdjeciaDoWyslania.Select(x => x.Nazwa).ToList();
                                List<string> zdjeciaWFolderzeNazwy = filenames.Select(x => Path.GetFileName(x)).ToList();

                                // For example, if the folder holds a.jpg and b.jpg but only a.jpg
                                // was recorded, nieZsynchronizowane is [b.jpg] and an update is
                                // needed. A recorded c.jpg that is no longer in the folder lands
                                // in doUsuniecia and also forces an update.
                                List<string> nieZsynchronizowane = zdjeciaWFolderzeNazwy.Where(x => !zdjeciaPrzeslaneNazwy.Contains(x)).ToList();
                                List<string> doUsuniecia = zdjeciaPrzeslaneNazwy.Where(x => !zdjeciaWFolderzeNazwy.Contains(x)).ToList();
                                if (nieZsynchronizowane.Count == 0 && doUsuniecia.Count == 0)
                                {
                                    // When the file names match exactly, a file written after its
                                    // recorded modification date still forces an update. Every
                                    // folder name is known to be in the recorded list here, so the
                                    // FirstOrDefault lookup finds a record.
                                    foreach (string filepath in filenames)
                                    {
                                        FileInfo fileInfo = new FileInfo(filepath);
                                        if (fileInfo.LastWriteTime > zdjeciaDoWyslania.FirstOrDefault(x => x.Nazwa == fileInfo.Name).DataModyfikacji)
                                        {
                                            potrzebnaAktualizacja = true;
                                            break;
                                        }
                                    }
                                }
                                else
                                    potrzebnaAktualizacja = true;
                            }
                            else
                                potrzebnaAktualizacja = true;

                            if (potrzebnaAktualizacja || !settings.ZdjeciaAktualizacjaRoznicowa)
                            {
                                // The list is rebuilt from every image file, not just the changed
                                // ones, because the shop's images are replaced as a whole below.
                                zdjeciaDoWyslania = new List<ZdjecieBase>();
                                foreach (string filepath in filenames)
                                {
                                    ZdjecieBase zdjecie = modelService.Zdjecie.UtworzObiektZdjecia();
                                    zdjecie.TwrErpID = towar.ErpId;
                                    zdjecie.Nazwa = Path.GetFileName(filepath);
                                    zdjecie.Plik = File.ReadAllBytes(filepath);
                                    zdjecie.Typ = (int)ZrodloZdjecEnum.Folder;
                                    zdjeciaDoWyslania.Add(zdjecie);
                                }
                            }

                            if (!potrzebnaAktualizacja)
                            {
                                DodajWydarzeniePominiecia();
                                continue;
                            }
                        }
                        else
                            zdjeciaDoWyslania = modelService.Zdjecie.PobierzZdjeciaTowaru(towar.ErpId, atrybutZdjecList);

                        //przesłanie bieżących zdjęć do Base.Linker z zastąpieniem
                        ProductImages productImages = new ProductImages(katalog.inventory_id, towar.ShopId.Value);

                        //tymczasowo - usunięcie wszystkich bieżących zdjęć
                        List<string> images = new List<string>();
                        for (int i = 0; i < 16; i++)
                            images.Add("url:");

                        productImages.images = images;
                        int? odb1 = addInventoryProductImages(productImages);
                        // If the clearing call fails, the product is skipped before its sync
                        // records are touched, so the next run still sees the old state.
                        if (!odb1.HasValue || odb1.Value == 0)
                        {
                            logger.Error($"PrzeslijZdjecia - nie udało się usunąć bieżących zdjęć dla towaru ErpId={towar.ErpId}.");
                            DodajWydarzenieBledu();
                            continue;
                        }
                        // The shop now holds no images for this product, so its sync records are
                        // cleared too; a failed upload below is then sent again on the next run.
                        modelService.Zdjecie.UsunZdjeciaTowaruZTabeliiSynchronizacji(towar.ErpId);
                        // The same request object is reused for the upload, now with an empty
                        // image list to fill.
                        productImages.images = new List<string>();

                        // At most 16 images are sent. Images beyond the first 16 in list order are
                        // dropped and never recorded, so the sync table only lists what was
                        // actually uploaded.
                        if (zdjeciaDoWyslania.Count > 16)
                        {
                            zdjeciaDoWyslania = zdjeciaDoWyslania.Take(16).ToList();
                            logger.Info($"PrzeslijZdjecia - zastosowano ograniczenie ilość zdjęć do 16 dla towaru ErpId={towar.ErpId}.");
                        }

                        zdjeciaDoWyslania.ForEach(x =>
                        {
                            string base64String = Convert.ToBase64String(x.Plik);
                            // The estimated size in megabytes is derived from the Base64 length
                            // and compared with 2.0. Only images above that are rescaled.
                            double size = (base64String.Length - 814) / 1.37 / 1048576.0;
                            if (size > 2.0)
                            {
                                string extension = Path.GetExtension(x.Nazwa);
                                // Two separate temp files are used, the original and the resized
                                // output, each named with a new GUID and keeping the image's
                                // extension.
                                string tmpPath = $"{Path.GetTempPath()}{Guid.NewGuid()}{extension}";
                                string tmpPathResized = $"{Path.GetTempPath()}{Guid.NewGuid()}{extension}";
                                File.WriteAllBytes(tmpPath, x.Plik);
                                // The resizer gets a target of 2097152 bytes, which is 2 ×
                                // 1048576, the same 2 MB limit. Only the resized bytes are sent.
                                // The image's own Plik content stays unchanged.
                                ImageResizer ir = new ImageResizer(2097152, tmpPath, tmpPathResized);
                                ir.ScaleImage();
                                base64String = Convert.ToBase64String(File.ReadAllBytes(tmpPathResized));
                                // A failure to delete a temp file is ignored, so that cleanup
                                // cannot abort the upload of this product.
                                try
                                {
                                    File.Delete(tmpPath);
                                }
                                catch { }
                                try
                                {
                                    File.Delete(tmpPathResized);
                                }
                                catch { }
                                logger.Error($"PrzeslijZdjecia - zdjęcie przekroczyło maksymalny rozmiar 2 MB dla towaru ErpId={towar.ErpId}.");
                            }
                            productImages.images.Add("data:" + base64String);
                        });
                        // A null or zero response counts as a failed upload. The product's sync
                        // records were already cleared above, so all its images count as unsent on
                        // the next run.
                        int? odb = addInventoryProductImages(productImages);
                        if (!odb.HasValue || odb.Value == 0)
                        {
                            logger.Error($"PrzeslijZdjecia - nie udało się przesłać zdjęć dla towaru ErpId={towar.ErpId}.");
                            DodajWydarzenieBledu();
                            continue;
                        }

                        //aktualizacja listy
                        zdjeciaDoWyslania.ForEach(zdjecie => zdjecie.AktualizujTabeleSynchronizacji());

                        // A product counts as updated only after the upload succeeds and each sent
                        // image has been written to the sync table.
                        DodajWydarzenieAktualizacji();
                    }
                    catch (Exception ex)
                    {
                        logger.Error(string.Format("PrzeslijZdjecia - błąd przesyłania zdjęć dla towaru ErpId={0}. {1}", towar.ErpId, ex.Message));
                        DodajWydarzenieBledu();
                    }
                    finally
                    {
                        progressBar.IncreaseBar();
                    }
                }
            }
            catch (Exception)
            {
                DodajWydarzenieBledu();
                throw;
            }
            finally
            {
                string komunikat = UtworzKomunikatWydarzen();
                progressBar.Text("Przesyłanie zdjęć - Zakończono. " + komunikat);
                progressBar.FillInBar();
            }
        }

        /// <summary>
        /// Creates a shop order for each ERP order waiting to be sent and stores the returned shop
        /// id, the configured status and Kierunek = 1 on the ERP side. A failure on one order is
        /// logged and counted, and the loop moves on. An outer exception is logged but not
        /// rethrown.
        /// </summary>
        public void PrzeslijZamowienia()
        {
            Logger logger = Logger.GetInstance();
            ProgressBar progressBar = ProgressBar.GetInstance();
            ResetujWydarzenia();
            logger.Info("PrzeslijZamowienia - START");
            try
            {
                walidacjaTokenaApi();

                Settings settings = Settings.GetInstance();
                Models.ModelsService modelService = Models.ModelsService.GetInstance();

                progressBar.Text("Przesyłanie zamówień - pobieranie towarów do przesłania zdjęć.");
                List<ZamowienieBase> zamowienia = modelService.Zamowienie.PobierzZamowieniaDoWysylki();

                progressBar.ResetBar();
                progressBar.Maximum(Math.Max(1, zamowienia.Count));

                progressBar.Text("Przesyłanie zamówień - przesyłanie do zdjęć pobranych towarów.");
                foreach (ZamowienieBase zamowienie in zamowienia)
                {
                    try
                    {
                        // An order with no delivery method gets the configured default. The change
                        // is made on the order object before it is sent, so the default goes to
                        // the shop.
                        if (string.IsNullOrEmpty(zamowienie.MetodaDostawy))
                            zamowienie.MetodaDostawy = settings.WysylkaZamDomyslnaMetodaDostawy;

                        // The order's ERP lines are loaded and passed with the order and the
                        // configured status into the request built by OrderCreate.
                        List<DokumentPozycjaBase> pozycje = modelService.DokumentPozycja.PobierzPozycjeDokErp(zamowienie.ErpId, true);

                        OrderCreate orderCreate = new OrderCreate(zamowienie, settings.WysylkaZamStatusPrzeslanegoZamowienia.Id, pozycje);

                        int? odb = addOrder(orderCreate);
                        // Only a missing id counts as failure here. Unlike the image upload, a
                        // returned 0 would be accepted and stored as the shop id.
                        if (!odb.HasValue)
                        {
                            DodajWydarzenieBledu();
                            logger.Info($"Nie udało się utworzyć zamówienia {zamowienie.ErpId}");
                            continue;
                        }

                        // The sync table is written only after the shop has returned an id. An
                        // order that failed stays in the list to send and is retried on the next
                        // run.
                        zamowienie.ShopId = odb.Value;
                        zamowienie.ShopStatusId = settings.WysylkaZamStatusPrzeslanegoZamowienia.Id;
                        zamowienie.Kierunek = 1;
                        zamowienie.AktualizujTabeleSynchronizacji();

                        DodajWydarzenieTworzenia();
                    }
                    catch (Exception ex)
                    {
                        logger.Error(string.Format("PrzeslijZamowienia - błąd przesyłania zamówienia dla ErpId={0}. {1}", zamowienie.ErpId, ex.Message));
                        DodajWydarzenieBledu();
                    }
                    finally
                    {
                        progressBar.IncreaseBar();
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
                progressBar.Text("Przesyłanie zamówień - Zakończono. " + komunikat);
                progressBar.FillInBar();
            }
        }

        /// <summary>
        /// Sends each waiting ERP shipping number to the shop as a manually created package and
        /// marks it in the sync table. When the setting for sending shipping numbers from the ERP
        /// is off, the method returns inside try. The finally still runs, so the bar is filled with
        /// an empty summary.
        /// </summary>
        public void PrzeslijListPrzewozowy()
        {
            Logger logger = Logger.GetInstance();
            ProgressBar progressBar = ProgressBar.GetInstance();
            ResetujWydarzenia();
            logger.Info("PrzeslijListPrzewozowy - START");
            try
            {
                walidacjaTokenaApi();

                Settings settings = Settings.GetInstance();
                if (!settings.ZamKonfDodatPrzesylajNrListuZErp)
                    return;
                Models.ModelsService modelService = Models.ModelsService.GetInstance();

                progressBar.Text("Przesyłanie listów przewozowych - pobieranie numerów listów przewozowych.");
                List<ListPrzewozowyBase> listyPrzewozowe = modelService.ListPrzewozowy.PobierzListyPrzewozoweDoWyslania();

                progressBar.ResetBar();
                progressBar.Maximum(Math.Max(1, listyPrzewozowe.Count));

                progressBar.Text("Przesyłanie listów przewozowych - pobieranie numerów listów przewozowych.");
                foreach (ListPrzewozowyBase listPrzewozzowy in listyPrzewozowe)
                {
                    try
                    {
                        CreatePackage createPackage = new CreatePackage(listPrzewozzowy);

                        // A null result from createPackageManual is counted as an error, and the
                        // label is left unmarked so it is offered again on the next run.
                        if (createPackageManual(createPackage) == null)
                        {
                            DodajWydarzenieBledu();
                            logger.Info($"Nie udało się przesłać listu przewozowego zamówienia ERP TrnId={listPrzewozzowy.ESL_ZamErpID}");
                            continue;
                        }

                        // The sync table is only written after the package was created. This keeps
                        // the send list and the shop in step even when an exception interrupts the
                        // loop.
                        listPrzewozzowy.AktualizujTabeleSynchronizacji();

                        DodajWydarzenieTworzenia();
                    }
                    catch (Exception ex)
                    {
                        logger.Error(string.Format("PrzeslijListPrzewozowy - błąd przesyłania listu przewozowego zamówienia ERP TrnId={0}. {1}", listPrzewozzowy.ESL_ZamErpID, ex.Message));
                        DodajWydarzenieBledu();
                    }
                    finally
                    {
                        progressBar.IncreaseBar();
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
                progressBar.Text("Przesyłanie listów przewozowych - Zakończono. " + komunikat);
                progressBar.FillInBar();
            }
        }
    }
}
