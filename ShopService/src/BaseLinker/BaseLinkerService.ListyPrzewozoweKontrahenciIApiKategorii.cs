/*
 * Links ERP documents and catalog data to the shop's REST API inside one partial class.
 * PobierzListPrzewozowy takes the rows returned by PobierzListyPrzewozoweDoPobrania and reads the
 * first package of each shop order. It writes that package's number into the ERP document, either
 * as an attribute or in the list field, and counts each row as created, skipped or failed for a
 * closing summary. Helper methods page invoices by date, turn a settings code into a Unix-seconds
 * filter, derive contractor data from an order and look up an existing contractor by NIP or email.
 * Every catalog call first goes through apiRequestsWatcher, which keeps the shared
 * requestTimeBuffer of recent request times and blocks once the per-minute limit is reached.
 */
using ApiKlient;
using Models;
using Models.ListPrzewozowy;
using RestSharp;
using ShopService.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Utilities;
using Utilities.ExtentionsMethods;

namespace ShopService.BaseLinker
{ 
    public partial class BaseLinkerService : ShopService, IShopService
    {
        #region Methods
        #region Rozbudowa menu
        /// <summary>
        /// Ustawia numer  listu przewozowego w dokumencie ERP na podstawie paczek zamówienia pobranych ze sklepu
        /// </summary>
        public void PobierzListPrzewozowy(KlientAPI klientAPI)
        {
            Logger logger = Logger.GetInstance();
            ProgressBar pb = ProgressBar.GetInstance();

            // Outcomes are recorded per row with the DodajWydarzenie* calls, and
            // UtworzKomunikatWydarzen turns them into the message shown in the finally block.
            ResetujWydarzenia();
            logger.Info("PobierzListPrzewozowy - START");
            try
            {
                // If this throws, the outer catch records one error. The finally block still
                // disposes klientAPI and completes the progress bar, and no rows are processed.
                walidacjaTokenaApi();
              
                var settings = Settings.GetInstance();
                var modelsService = ModelsService.GetInstance();

                pb.Text("Przesyłanie listów przewozowych - pobieranie numerów listów przewozowych.");
                List<ListPrzewozowyBase> listyPrzewozowe = modelsService.ListPrzewozowy.PobierzListyPrzewozoweDoPobrania();

                pb.ResetBar();
                // The maximum is never below 1. An empty list gives a maximum of 1, and FillInBar
                // then completes the bar.
                pb.Maximum(Math.Max(1, listyPrzewozowe.Count));

                pb.Text("Pobieranie listów przewozowych - pobieranie numerów listów przewozowych.");

                foreach (var listPrzewozowy in listyPrzewozowe)
                {
                    try
                    {
                        // An order with no packages, or a null result, is counted as skipped, and
                        // no ERP document is opened for it.
                        var orderPackageList = getOrderPackages(listPrzewozowy.ESL_ZamShopID);

                        if (orderPackageList == null || orderPackageList.Count == 0)
                        {
                            DodajWydarzeniePominiecia();
                            continue;
                        }

                        // Only the first package is used. The numbers of any further packages in
                        // the same order are not written anywhere.
                        var package = orderPackageList.First();

                        // A fresh session is created for each row before its document is opened by
                        // ESL_ZamErpID.
                        klientAPI.Dokumenty.UtworzNowaSesje();
                        var doc = klientAPI.Dokumenty.OtworzDokument(listPrzewozowy.ESL_ZamErpID, 0);

                        // Only the Atrybut and PoleListu values change the document. For any other
                        // setting the document is still saved, the sync table is updated and the
                        // row counts as created, with no number written.
                        if (settings.ZamKonfDodatPoleListPrzewozowy == PoleListPrzewozowyErpEnum.Atrybut)//dodatkowa wartość 
                        {
                            // Here the document is already open but is not saved. The continue
                            // still passes through the finally block, so the bar advances.
                            if (string.IsNullOrEmpty(settings.ListPrzewNrListuAtrybut))
                            {
                                logger.Info($"PobierzListPrzewozowy - nie ustawiono atrybutu numeru list przewozowego.");
                                DodajWydarzeniePominiecia();
                                continue;
                            }

                            // In attribute mode a null package number is stored as an empty
                            // string. In list-field mode it is passed on unchanged.
                            doc.DodajAtrybut()
                                .Kod(settings.ListPrzewNrListuAtrybut)
                                .Wartosc((package.courier_package_nr != null) ? package.courier_package_nr : "")
                                .Zapisz();
                        }
                        else if (PoleListPrzewozowyErpEnum.PoleListu == settings.ZamKonfDodatPoleListPrzewozowy) //pole z panela transportowego
                        {
                            doc.UstawNrListuPrzewozowego(package.courier_package_nr);
                        }

                        // The sync table is updated only after ZapiszDokument returns. If the save
                        // throws, the catch below logs the ERP TrnId and the row stays without a
                        // sync update.
                        doc.ZapiszDokument();
                        listPrzewozowy.AktualizujTabeleSynchronizacji();
                        DodajWydarzenieTworzenia();
                    }
                    catch (Exception ee)
                    {
                        // The error is caught per row, so one failing order is logged and counted
                        // without stopping the rest of the loop.
                        logger.Error($"PobierzListPrzewozowy - błąd pobierania listu przewozowego zamówienia ERP TrnId={listPrzewozowy.ESL_ZamErpID}. {ee.Message}");
                        DodajWydarzenieBledu();
                        continue;
                    }
                    finally
                    {
                        // This runs for every row, whether created, skipped or failed, so the bar
                        // ends at listyPrzewozowe.Count.
                        pb.IncreaseBar();
                    }
                }
            }
            catch (Exception ee)
            {
                DodajWydarzenieBledu();
                ee.ErrorLog();
            }
            finally
            {
                // The passed klientAPI is disposed here on every path, so the caller cannot reuse
                // it after this method returns.
                klientAPI.Dispose();
                string message = UtworzKomunikatWydarzen();
                pb.Text($"Pobieranie listów przewozowych - Zakończono. {message}");
                pb.FillInBar();
            }
        }
        #endregion
        #region Baselinker API

        #region faktury
        /// <summary>
        /// A null dateFrom is passed unchanged to the first getInvoices call. Pages are gathered
        /// into one list, and only the total is logged.
        /// </summary>
        private List<Invoice> pobierzFakturyZeSklepu(int? dateFrom)
        {
            List<Invoice> invoices = new List<Invoice>();
            while (true)
            {
                var inv = getInvoices(dateFrom);
                invoices.AddRange(inv);
                // The loop ends when a call returns fewer than 100 invoices. Otherwise the next
                // call starts one second after the newest date_add fetched, as orders are paged.
                if (inv.Count < 100)
                    break;
                // For example, a full page of 100 whose newest date_add is 5000 makes the next
                // request start from 5001.
                dateFrom = inv.Max(x => x.date_add) + 1;
            }
            Logger logger = Logger.GetInstance();
            logger.Info($"PobierzFaktury - pobrano {invoices.Count} faktur");
            return invoices;
        }

        #endregion


        #region Pomocnicze metody

#pragma warning disable CS0618 // Type or member is obsolete

        /// <summary>
        /// Ustala datę filtrowania pobieranych dokumentów/zamówień na podstawie daty z ustawień.
        /// </summary>
        private int? dataFiltracjiPobieranychDokumentow()
        {
            // A setting of 0 yields null, meaning no date filter. Codes 1, 2, 3 and 5 subtract
            // from the current UTC time, and code 4 uses the date part of
            // ZamowieniaDataPobieraniaZamowien.
            Settings settings = Settings.GetInstance();

            int? date = null;
            if (settings.ZamowieniaDataZlozenia != 0)
            {
                DateTime date2 = DateTime.UtcNow;
                if (settings.ZamowieniaDataZlozenia == 1) date2 = date2.AddDays(-1); //Ostatni dzień
                else if (settings.ZamowieniaDataZlozenia == 2) date2 = date2.AddDays(-7);//Ostatni tydzień
                else if (settings.ZamowieniaDataZlozenia == 3) date2 = date2.AddMonths(-1);//Ostatni miesiąc
                else if (settings.ZamowieniaDataZlozenia == 4) date2 = settings.ZamowieniaDataPobieraniaZamowien.Date; 
                else if (settings.ZamowieniaDataZlozenia == 5) date2 = date2.AddDays(-3);//Trzy ostatnie dni
                // Any other nonzero code skips every branch, so the filter is the current UTC
                // moment. For example, code 2 gives now minus seven days, expressed in Unix
                // seconds.
                date = date2.ToUnixTimeSeconds();
            }

            return date;
        }

        /// <summary>
        /// Fields of order are overwritten in place, and the results go back through the ref
        /// arguments. The NIP is normalised and invoice_company is rebuilt before the name is
        /// split, so the split works on the rebuilt name. The EU check compares upper-cased country
        /// names.
        /// </summary>
        private void przetwarzanieDanychKontrahentaZPobranegoDokumentu(Order order, ref int export, ref string kodKontrahenta, ref List<string> czesciNazwyKntList, ref bool kontrahentZUE, ref int rodzajTransakcji, ref bool kontrahentWSTO, ref bool oss)
        {
            // For Absolut, export is 0 for POLSKA, 3 for an EU country and 1 otherwise. For every
            // other ERP type it is 1, 2 and 3 respectively. rodzajTransakcji, kontrahentWSTO and
            // oss are assigned only on the OSS path and otherwise keep the caller's values.
            Settings settings = Settings.GetInstance();
            //normalizacja NIP-u
            order.invoice_nip = order.invoice_nip.NormalizacjaNIP();
            //Utworzenie nazwy podmiotu
            order.invoice_company = utworzNazwePodmiotu(order);
            //Podzielenie nazwy kontrahenta na przyrostek i skrót
            czesciNazwyKntList = order.invoice_company.PodzielNazweKontrahenta();
            //Utworzenie nazwy odbiorcy
            order.delivery_company = utworzNazweOdbiorcy(order);
            //Utworzenie nazwy metody płatności
            order.payment_method = utworzNazweFormyPlatnosci(order);
            //Utworzenie kodu metody wysyłki
            order.delivery_method = utworzKodUslugiDostawy(order);
            //Utworzenie kodu kontrahenta
            kodKontrahenta = utworzKodKontrahenta(order);
            //Sprawdzenie czy kontrahent należy do Unii Europejskiej
            kontrahentZUE = Static.KrajeUEList.Where(x => x.ToUpper() == order.invoice_country.ToUpper()).Count() > 0;
            //ABSOLUT
            if (settings.ErpTyp == ErpTypEnum.Absolut)
                export = order.invoice_country.ToUpper() == "POLSKA" ? 0 : kontrahentZUE ? 3 : 1;
            //RELIKS
            else
                export = order.invoice_country.ToUpper() == "POLSKA" ? 1 : kontrahentZUE ? 2 : 3;

            //Nowa procedura OSS
            if (settings.KontrahenciObslugaProceduryOss && kontrahentZUE && string.IsNullOrEmpty(order.invoice_nip))  //OSS
            {
                //ABSOLUT
                if (settings.ErpTyp == ErpTypEnum.Absolut)
                {
                    // The OSS path runs only when the setting is on, the country is in the EU list
                    // and the NIP is empty after normalisation. For Absolut the same enum value is
                    // used for both export and rodzajTransakcji.
                    export = (int)KontrahenciTypTworzonegoKntEnum.OdbZagrPrywatnyOssIoss; // 10; odbiorca zagraniczny prywatny OSS, IOSS + obsługa transakcji UE
                    rodzajTransakcji = export;
                }
                else if (settings.ErpTyp == ErpTypEnum.Relix)
                {
                    export = (int)KontrahenciTypTworzonegoKntEnum.Odbiorca_WDT; // 2; odbiorca WDT
                    // Relix uses a different pair: Odbiorca_WDT as the contractor type and
                    // WDT_krajowyERP as the transaction type. It also marks the contractor as
                    // WSTO.
                    rodzajTransakcji = (int)KontrahenciRodzajTransakcji.WDT_krajowyERP;  // 26; rodzaj transakcji =  WDT krajowy ERP
                    kontrahentWSTO = true;
                }
                // oss is set for any ERP type once the OSS condition holds, even when neither
                // branch above matched. The settings override that follows replaces export on this
                // path too, while rodzajTransakcji keeps the value set here.
                oss = true;
            }

            //Zmienna przypisana w ustawieniach moduły ERP (dla BL)
            if (settings.KontrahenciTypTworzonegoKontrahenta != null)
                export = (int)settings.KontrahenciTypTworzonegoKontrahenta;
        }

        /// <summary>
        /// Pobranie kntid na podstawie danych nabywcy
        /// </summary>
        /// <param name="order"></param>
        /// <returns></returns>
        private int? wyznaczenieKntIdNaPodstawieZamowienia(Order order)
        {
            Settings settings = Settings.GetInstance();
            ModelsService modelsService = ModelsService.GetInstance();
            //Identyfikacja kontrahenta na podstawie z-mówienia
            int? kntId = null;
            // The NIP lookup runs first. Email is tried only if the NIP lookup is disabled, the
            // NIP is empty or no contractor was found, and null is returned when neither lookup
            // finds one.
            if (kntId is null && settings.KontrahenciIdentyfikujPoNip && !string.IsNullOrEmpty(order.invoice_nip))
            {
                Models.Kontrahent.KontrahentBase kontrahent = modelsService.Kontrahent.PobierzKontrahentaErpNaPodstawieNip(order.invoice_nip);
                kntId = kontrahent?.Id;
            }
            if (kntId is null && settings.KontrahenciIdentyfikujPoEmail && !string.IsNullOrEmpty(order.email))
            {
                Models.Kontrahent.KontrahentBase kontrahent = modelsService.Kontrahent.PobierzKontrahentaErpNaPodstawieEmail(order.email);
                kntId = kontrahent?.Id;
            }
            return kntId;
        }

        /// <summary>
        /// This returns null unless the ERP type is Absolut and PobTowarowProducent is enabled, so
        /// callers must handle a null dictionary.
        /// </summary>
        private Dictionary<int, Product> pobieranieRozszerzonychDanychProduktowNaZamowieniu(Order order, int inventoryId)
        {
            Settings settings = Settings.GetInstance();
            //pobieranie producenta
            Dictionary<int, Product> products = null;
            if (settings.ErpTyp == ErpTypEnum.Absolut && settings.PobTowarowProducent)
            {
                // Ids that fail to parse become 0 and are dropped by the filter that follows. For
                // example, "42", "abc" and "0" produce the list [42].
                var productIds = order.products.Select(x =>
                {
                    _ = int.TryParse(x.product_id, out int val);
                    return val;
                }).Where(x => x > 0).ToList();
                products = getInventoryProductsData(inventoryId, productIds);
            }
            return products;
        }

        public List<PoleDodatkowe> PobierzPolaDodatkoweZamowienia()
        {
            Logger logger = Logger.GetInstance();
            logger.Info($"PobierzStatusyZamowienia - START");
            try
            {
                // Any failure, including one from token validation, is logged and rethrown to the
                // caller. PobierzListPrzewozowy, by contrast, swallows its errors.
                walidacjaTokenaApi();

                var extraFields = getOrderExtraFields();

                // Each shop extra field becomes a PoleDodatkowe built from its extra_field_id and
                // name.
                return extraFields.Select(x => new PoleDodatkowe(x.extra_field_id, x.name)).ToList();
            }
            catch (Exception ee)
            {
                ee.ErrorLog();
                throw;
            }
        }

        #region Tworzenie url
        /// <summary>
        /// Watcher do kontrolowania liczby żądań
        /// </summary>
        private async void apiRequestsWatcher()
        {
            // The method keeps a sliding one-minute window of request times in the
            // requestTimeBuffer field. It runs entirely on the calling thread, because nothing in
            // it is awaited. For example, with a limit of 3 and three requests in the last 60
            // seconds, the fourth call blocks for a full minute.
            TimeSpan minuteTimespan = new TimeSpan(0, 1, 0);
            DateTime dataNowegoZadania = DateTime.Now;

            // Entries older than one minute are dropped. An entry exactly one minute old is kept,
            // because the comparison is strictly greater.
            requestTimeBuffer.RemoveAll(x => (dataNowegoZadania - x > minuteTimespan));

            if (requestTimeBuffer.Count < maxRequestNumber)
            {
                requestTimeBuffer.Add(dataNowegoZadania);
            }
            else
            {
                Logger.GetInstance().Info("Zabezpieczenie przed przekroczeniem maksymalnej liczby żądań. Początek oczekiwania.");
                // The wait is always a full minute, however soon the oldest entry in the buffer
                // would have expired.
                Thread.Sleep(minuteTimespan);
                requestTimeBuffer.RemoveAll(x => (dataNowegoZadania - x > minuteTimespan));
                requestTimeBuffer.Add(dataNowegoZadania);
                Logger.GetInstance().Info("Zabezpieczenie przed przekroczeniem maksymalnej liczby żądań. Koniec oczekiwania.");

                //dodatkowe zabezpieczenie na wypadek gdyby obliczenia były za krótkie
                dataNowegoZadania = DateTime.Now;
                // This is the only pass that removes entries which aged out during the wait. The
                // earlier pass reuses the time taken before the sleep.
                requestTimeBuffer.RemoveAll(x => (dataNowegoZadania - x > minuteTimespan));
                requestTimeBuffer.Add(dataNowegoZadania);
            }

            Logger.GetInstance().Info($"Ilość żądań w buforze: {requestTimeBuffer.Count}");
        }

        #region katalogi


        /// <summary>
        /// Each catalog call follows the same pattern. It POSTs token, method and JSON parameters
        /// to apiUrl, records the request in the rate limiter right before Execute, and parses the
        /// reply twice: first for its status, then for its payload. Network and parsing exceptions
        /// are logged and rethrown.
        /// </summary>
        private List<InventoryResponse> getInventories()
        {
            try
            {
                var client = new RestClient(apiUrl);
                var request = new RestRequest(Method.POST);

                request.AddParameter("token", Settings.GetInstance().ShopApiToken);
                request.AddParameter("method", "getInventories");
                request.AddParameter("parameters", string.Empty);

                // Placing this right before Execute means every outgoing request is counted,
                // including ones whose response later fails to parse.
                apiRequestsWatcher();

                var json = client.Execute(request).Content;
                var tempClass = new { inventories = new List<InventoryResponse>() }; //stworzenie przykładowej klasy żeby można bylo deserializować obiekt odpowiedzi

                var apiResult = json.Deserialize<BaseLinkerRestResult>();

                // The status is compared with the enum name as text, so any other status string
                // counts as a failure.
                if (apiResult.status == BaseLinkerRestStatusTypeEnum.SUCCESS.ToString())
                {
                    // The dynamic value is converted to List<InventoryResponse> at run time on
                    // return. A non-SUCCESS status yields an empty list instead of an exception.
                    dynamic inventories = JsonService.DeserializeAnonymousType(json, tempClass).inventories;
                    Logger.GetInstance().Trace($"getInventories - pobrano {JsonService.SerializeObject(inventories)}");

                    return inventories;
                }
                Logger.GetInstance().Error($"getInventories - wystąpił błąd {apiResult.error_message} ({apiResult.error_code})");
                return new List<InventoryResponse>();
            }
            catch (Exception ee)
            {
                ee.ErrorLog();
                throw;
            }
        }

        private List<Category> getInventoryCategories(int inventory_id)
        {
            try
            {
                var client = new RestClient(apiUrl);
                var request = new RestRequest(Method.POST);

                request.AddParameter("token", Settings.GetInstance().ShopApiToken);
                request.AddParameter("method", "getInventoryCategories");
                var par = new { inventory_id };
                // The parameters are sent as a JSON object holding only inventory_id.
                string parameters = JsonService.SerializeObject(par, false);

                request.AddParameter("parameters", parameters);

                apiRequestsWatcher();

                var json = client.Execute(request).Content;
                var tempClass = new { categories = new List<Category>() }; //stworzenie przykładowej klasy żeby można bylo deserializować obiekt odpowiedzi

                var apiResult = json.Deserialize<BaseLinkerRestResult>();

                if (apiResult.status == BaseLinkerRestStatusTypeEnum.SUCCESS.ToString())
                {
                    dynamic cat = JsonService.DeserializeAnonymousType(json, tempClass).categories;
                    Logger.GetInstance().Trace($"getInventoryCategories - pobrano {JsonService.SerializeObject(cat)}");

                    return cat;
                }
                Logger.GetInstance().Error($"getInventoryCategories - wystąpił błąd {apiResult.error_message} ({apiResult.error_code})");
                return new List<Category>();
            }
            catch (Exception ee)
            {
                ee.ErrorLog();
                throw;
            }
        }

        /// <summary>
        /// Without GrupaShopId the payload has no category_id. When GrupaShopId is set, the current
        /// id is sent along with the name and parent.
        /// </summary>
        private void addInventoryCategory(int inventory_id, Models.TwrGrupa.TwrGrupaBase grupa)
        {
            try
            {
                var client = new RestClient(apiUrl);
                var request = new RestRequest(Method.POST);

                request.AddParameter("token", Settings.GetInstance().ShopApiToken);
                request.AddParameter("method", "addInventoryCategory");
                string parameters = "";
                //żeby parent_id nie było puste musi zostać zwrócona wartość 0
                if (!grupa.GrupaShopId.HasValue)
                    parameters = JsonService.SerializeObject(new { inventory_id, name = grupa.Kod, parent_id = (grupa.ParentShopId != null) ? grupa.ParentShopId : 0 }, false);
                else
                {
                    // A parent_id that is null is sent as 0, here as in the branch above.
                    parameters = JsonService.SerializeObject(new { inventory_id, category_id = grupa.GrupaShopId.Value, name = grupa.Kod, parent_id = (grupa.ParentShopId != null) ? grupa.ParentShopId : 0 }, false);
                }
                request.AddParameter("parameters", parameters);

                apiRequestsWatcher();

                var json = client.Execute(request).Content;
                var tempClass = new { category_id = -1 }; //stworzenie przykładowej klasy żeby można bylo deserializować obiekt odpowiedzi

                var apiResult = json.Deserialize<BaseLinkerRestResult>();

                if (apiResult.status == BaseLinkerRestStatusTypeEnum.SUCCESS.ToString())
                {
                    // The returned id is written back into grupa.GrupaShopId, so later calls for
                    // the same group send category_id. If the reply lacks the field, the template
                    // default of -1 is stored.
                    var id = JsonService.DeserializeAnonymousType(json, tempClass).category_id;
                    grupa.GrupaShopId = id;
                    Logger.GetInstance().Trace($"addInventoryCategory - dodano kategorię {id}");
                }
                else
                {
                    Logger.GetInstance().Error($"addInventoryCategory - wystąpił błąd {apiResult.error_message} ({apiResult.error_code})");
                    // This exception is caught by the method's own catch, which logs it again
                    // through ErrorLog and rethrows it to the caller.
                    throw new Exception($"Wystąpił błąd {apiResult.error_message} ({apiResult.error_code})");
                }
            }
            catch (Exception ee)
            {
                ee.ErrorLog();
                throw;
            }
        }

        /// <summary>
        /// An error status from the API returns false, while transport or parsing exceptions are
        /// rethrown. Callers therefore have to handle both outcomes.
        /// </summary>
        private bool deleteInventoryCategory(int category_id)
        {
            try
            {
                var client = new RestClient(apiUrl);
                var request = new RestRequest(Method.POST);

                request.AddParameter("token", Settings.GetInstance().ShopApiToken);
                request.AddParameter("method", "deleteInventoryCategory");
                var par = new { category_id };
                string parameters = JsonService.SerializeObject(par, false);

                request.AddParameter("parameters", parameters);

                apiRequestsWatcher();

                var json = client.Execute(request).Content;
                var tempClass = new { category_id = -1 }; //stworzenie przykładowej klasy żeby można bylo deserializować obiekt odpowiedzi

                var apiResult = json.Deserialize<BaseLinkerRestResult>();

                if (apiResult.status == BaseLinkerRestStatusTypeEnum.SUCCESS.ToString())
                {
                    Logger.GetInstance().Trace($"deleteInventoryCategory - usunięto {category_id}");
                    return true;
                }
                else
                {
                    Logger.GetInstance().Error($"deleteInventoryCategory - wystąpił błąd {apiResult.error_message} ({apiResult.error_code})");
                    return false;
                }
            }
            catch (Exception ee)
            {
                ee.ErrorLog();
                throw;
            }
        }

        /// <summary>
        /// Unlike the other catalog reads, a successful result here is not written to the trace
        /// log. An error status still returns an empty list.
        /// </summary>
        private List<PriceGroup> getInventoryPriceGroups(int inventory_id)
        {
            try
            {
                var client = new RestClient(apiUrl);
                var request = new RestRequest(Method.POST);

                request.AddParameter("token", Settings.GetInstance().ShopApiToken);
                request.AddParameter("method", "getInventoryPriceGroups");
                var par = new { inventory_id };
                string parameters = JsonService.SerializeObject(par, false);

                request.AddParameter("parameters", parameters);

                apiRequestsWatcher();

                var json = client.Execute(request).Content;
                var tempClass = new { price_groups = new List<PriceGroup>() }; //stworzenie przykładowej klasy żeby można bylo deserializować obiekt odpowiedzi

                var apiResult = json.Deserialize<BaseLinkerRestResult>();

                if (apiResult.status == BaseLinkerRestStatusTypeEnum.SUCCESS.ToString())
                {
                    dynamic prGrp = JsonService.DeserializeAnonymousType(json, tempClass).price_groups;
                    return prGrp;
                }

                Logger.GetInstance().Error($"getInventoryPriceGroups - wystąpił błąd {apiResult.error_message} ({apiResult.error_code})");
                return new List<PriceGroup>();
            }
            catch (Exception ee)
            {
                ee.ErrorLog();
                throw;
            }
        }
        #endregion
        #endregion
        #endregion
        #endregion
        #endregion
    }
}
