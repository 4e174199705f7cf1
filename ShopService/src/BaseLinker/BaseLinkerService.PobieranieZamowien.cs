/*
 * Imports shop orders into the ERP as order documents, one at a time. The run reads settings,
 * works out which statuses and which date window to query, and collects the orders from the shop.
 * Orders already recorded as added to the ERP are dropped. For each remaining order it resolves
 * the payment form, the delivery service and the customer: the customer is found, created, updated
 * or replaced by a default. It then maps or creates the products, builds the document through the
 * klientAPI builders and saves it. Lookup data loaded on first use (sources, series, prices) is
 * shared by all later orders, and the email report is sent at the end.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using ApiBuilder.Builders;
using ApiBuilder.Results;
using ApiNORBEZA.Slowniki;
using ApiKlient;
using Models;
using Models.Cena;
using Models.FormaPlatnosci;
using Models.Kontrahent;
using Models.StawkaVat;
using Models.Towar;
using Models.Zamowienie;
using ShopService.Interfaces;
using Utilities;
using Utilities.ExtentionsMethods;

namespace ShopService.BaseLinker
{
    public partial class BaseLinkerService : ShopService, IShopService
    {
        /// <summary>
        /// Imports the shop orders into the ERP. Every error is caught inside, so the awaiting
        /// caller is never handed an exception. A failure in one order is counted, logged and added
        /// to the email report, and the loop moves on to the next order. With zamowienieId set,
        /// only that order is imported, the confirmed-only setting is ignored, and the
        /// already-imported filtering is skipped.
        /// </summary>
        public async System.Threading.Tasks.Task PobierzZamowienia(KlientAPI klientAPI, int? zamowienieId = null)
        {
            
            // Quantity for the delivery service line added near the end of each document, so every
            // delivery line carries a quantity of 1 and only its value varies.
            int dostawaIlosc = 1;
            Logger logger = Logger.GetInstance();
            ProgressBar progressBar = ProgressBar.GetInstance();

            // Runs before any of the DodajWydarzenie calls below, whose results
            // UtworzKomunikatWydarzen reads back in the finally block to build the closing
            // progress text.
            this.ResetujWydarzenia();
            logger.Info("PobierzZamowienia - START");
            // One report buffer is shared by all orders. Each per-order problem is appended
            // through dodajKomunikatBleduDoTresciEmailZamowienia, and the finally block sends it
            // only when it is not empty and email reporting is enabled.
            System.Text.StringBuilder komunikatEmail = new System.Text.StringBuilder();

            try
            {
                progressBar.ResetBar();

                // An exception here, or anywhere else outside the per-order loop, goes to the
                // outer catch. The finally block still runs, so the report, the dispose of
                // klientAPI and the optional status push happen even when validation fails.
                this.walidacjaTokenaApi();

                progressBar.Text("Import zamówień - pobieranie katalogów.");

                Settings settings = Settings.GetInstance();
                List<InventoryResponse> inventories = this.getInventories();

                // With no inventory nothing can be imported, so the run ends here after recording
                // an error event. The return still passes through the outer finally, which
                // disposes klientAPI and may push statuses.
                if (inventories.Count == 0)
                {
                    this.DodajWydarzenieBledu();
                    logger.Info("PobierzZamowienia - nie udało się pobrać listy katalogów.");
                    return;
                }

                // Only the first inventory is used. Its inventory_id is needed later only to fetch
                // extended product data for manufacturer handling.
                InventoryResponse inventory = inventories.First();
                // Starts from the configured status ids. An entry with Id 0 in the settings means
                // every status: the list is then replaced, not extended, by the full shop list.
                // For example, settings {0, 5} become all statuses returned by getOrderStatusList.
                List<int> statusyDoPobrania = settings.ZamowieniaPobieraneStatusy.Select(x => x.Id).ToList();

                if (settings.ZamowieniaPobieraneStatusy.Count(x => x.Id == 0) > 0)
                {
                    List<Status> statusyBL = this.getOrderStatusList();
                    statusyDoPobrania = statusyBL.Select(x => x.id).ToList();
                    logger.Trace("PobierzZamowienia - pobrano pełną listę statusów zamówień z BL.");
                }

                int? dataZamowieniaUnixTimestamp = null;

                // Works out the lower bound of the order date as Unix seconds. 0 means no bound
                // and date_from stays null. 1 goes back one day, 5 three days, 2 seven days and 3
                // one month from now in UTC. 4 takes the date part of a fixed date from the
                // settings. Any other value keeps the current moment. For example, setting 2 gives
                // UtcNow minus seven days, which is then sent as date_from with every status
                // query.
                if (settings.ZamowieniaDataZlozenia != 0)
                {
                    DateTime dataUtc = DateTime.UtcNow;
                    if (settings.ZamowieniaDataZlozenia == 1)
                    {
                        dataUtc = dataUtc.AddDays(-1);
                    }
                    else if (settings.ZamowieniaDataZlozenia == 2)
                    {
                        dataUtc = dataUtc.AddDays(-7);
                    }
                    else if (settings.ZamowieniaDataZlozenia == 3)
                    {
                        dataUtc = dataUtc.AddMonths(-1);
                    }
                    else if (settings.ZamowieniaDataZlozenia == 4)
                    {
                        dataUtc = settings.ZamowieniaDataPobieraniaZamowien.Date;
                    }
                    else if (settings.ZamowieniaDataZlozenia == 5)
                    {
                        dataUtc = dataUtc.AddDays(-3);
                    }
                    dataZamowieniaUnixTimestamp = dataUtc.ToUnixTimeSeconds();
                }

                statusyDoPobrania = statusyDoPobrania.ToList();

                progressBar.Text("Import zamówień - pobieranie zamówień ze sklepu.");
                List<Order> orders = new List<Order>();
                // Defaults to false, so in single-order mode unconfirmed orders are always
                // requested as well.
                bool pobierajJedynieZamPotwierdzone = false;
                if (!zamowienieId.HasValue)
                {
                    pobierajJedynieZamPotwierdzone = settings.ZamowieniaPobierajJedynieZamPotwierdzone;
                }
                // get_unconfirmed_orders is the inverse of the confirmed-only flag. With the flag
                // off, both confirmed and unconfirmed orders are returned.
                // include_custom_extra_fields asks the shop for the extra fields that are later
                // mapped to document attributes.
                var getOrderRequestData = new GetOrderRequestData
                {
                    get_unconfirmed_orders = !pobierajJedynieZamPotwierdzone,
                    include_custom_extra_fields = settings.KonfZamowieniaDodawajAtrybutyZWartosciamiPolDodatkowych,
                };
                
                // One request object is reused: each pass overwrites status_id and sets the same
                // date_from before the call. This works only because pobierzZamowieniaZeSklepu is
                // called synchronously and consumes the object before the next status. The results
                // of all statuses are concatenated into orders.
                statusyDoPobrania.ForEach(status =>
                {
                    getOrderRequestData.status_id = status;
                    getOrderRequestData.date_from = dataZamowieniaUnixTimestamp;
                    orders.AddRange(this.pobierzZamowieniaZeSklepu(getOrderRequestData));
                });
                logger.Trace("PobierzZamowienia - pobrano pełną listę zamówień.");

                ModelsService modelService = ModelsService.GetInstance();

                progressBar.Text("Import zamówień - pobieranie listy zamówień dodanych do ERP.");

                if (!zamowienieId.HasValue)
                {
                    // A single query with every fetched order id. Each id that comes back is
                    // removed from orders, so only orders not yet recorded in the ERP go on.
                    List<int> zamowieniaPobraneIdList = modelService.Zamowienie
                        .PobierzZamowieniaDodaneDoErp(orders.Select(x => x.order_id)
                        .ToList());
                    orders = orders.Where(x => zamowieniaPobraneIdList.Contains(x.order_id) == false).ToList();
                    logger.Trace("PobierzZamowienia - pominięcie zamówień dodanych już do ERP.");
                }

                // Loaded once for the whole run. It is used both when a missing product card is
                // created and when non-Optima lines map the shop VAT rate to an ERP rate name.
                List<StawkaVatBase> sparowaneStawkiVat = modelService.StawkaVat.PobierzListeSparowanychStawekVat();
                List<Manufacturer> producenciShop = null;
                // Manufacturers are loaded only for Optima with manufacturer import on. The same
                // condition later decides whether extended product data is fetched, so outside it
                // producenciShop stays null when products are created.
                if (settings.ErpTyp == ErpTypEnum.OPTIMA && settings.PobTowarowProducent)
                {
                    progressBar.Text("Import zamówień - pobieranie listy producentów BL.");
                    producenciShop = this.getInventoryManufacturers();
                }
                // These three lists start as null and are filled by the first order that needs
                // them. Every later order in the same run reuses the loaded values, so changes
                // made in the shop during a run are not seen until the next run.
                List<CenaSparowana> cenySparowaneList = null;
                Dictionary<int, string> orderSourcesDic = null;
                List<Series> serieDokBL = null;

                if (zamowienieId != null)
                {
                    // Single-order mode filters only after the status and date queries. The
                    // requested order must therefore still match a configured status and the date
                    // window. Otherwise orders ends up empty and nothing is imported.
                    orders = orders.Where(x => x.order_id == zamowienieId).ToList();
                }

                // Math.Max keeps the maximum at least 1, so the bar still has a range when no
                // orders remain. For example, with 0 orders the maximum is 1.
                progressBar.Maximum(Math.Max(1, orders.Count));

                foreach (Order order in orders)
                {
                    progressBar.Text("Import zamówień - dodawanie zamówień do ERP.");
                    // Holds the ERP id of a header that is already saved but not final. It is set
                    // only on the SUBIEKT path and cleared just before the final save. The catch
                    // below deletes the document only while this is set.
                    int? zapisanyNaglowekId = null;
                    try
                    {
                        bool przerwanieDodawaniaDok = false;

                        logger.Info($"PobierzZamowienia - przetwarzanie zamówienia {order.order_id}");

                        // In receipt mode the order must have a fiscalized receipt. Its series,
                        // full number and date then replace the order's own values, so the later
                        // document numbering and issue date follow the receipt.
                        if (settings.KonfZamowieniaTypTworzonegoDok == Models.Enums.TypTworzonegoDokEnum.Paragon)
                        {
                            Receipt receipt = this.getReceipt(null, order.order_id);
                            if (receipt == null)
                            {
                                string komunikat = $"nie znaleziono paragonu dla zamówienia {order.order_id}";
                                this.dodajKomunikatBleduDoTresciEmailZamowienia(order, komunikatEmail, komunikat);
                                logger.Info($"PobierzZamowienia - {komunikat}. Zamówienie zostanie pominięte.");
                                this.DodajWydarzeniePominiecia();
                                continue; //wyskocz z pętli jesli nie znaleziono paragonu i stworz nowy dok dla kolejnego zamowienia
                            }

                            // The fiscal-number check is skipped while a debugger is attached, so
                            // receipts without an external number are accepted in that case.
                            if (!Debugger.IsAttached && string.IsNullOrEmpty(receipt.external_receipt_number))
                            {
                                string komunikat = $"paragon {receipt.receipt_id} nie został sfiskalizowany";
                                this.dodajKomunikatBleduDoTresciEmailZamowienia(order, komunikatEmail, komunikat);
                                logger.Info($"PobierzZamowienia - {komunikat}. Zamówienie zostanie pominięte.");
                                this.DodajWydarzeniePominiecia();
                                continue; //wyskocz z pętli jesli paragon nie sfiskalizowany i stworz nowy dok dla kolejnego zamowienia
                            }
                            
                            order.series_id = receipt.series_id;
                            order.document_full_nr = receipt.receipt_full_nr;
                            order.date_add = receipt.date_add;
                        }

                        // The NIP is normalized first. Then a PL prefix is removed, compared
                        // case-insensitively: for example "pl1234567890" becomes "1234567890". The
                        // Length check keeps Substring from throwing on one-character values.
                        order.invoice_nip = order.invoice_nip.NormalizacjaNIP();

                        if (settings.KontrahenciWycinajPrefiksPLZNip && !string.IsNullOrEmpty(order.invoice_nip) && order.invoice_nip.Length >= 2 &&
                                    order.invoice_nip.Substring(0, 2).ToUpper() == "PL")
                        {
                            order.invoice_nip = order.invoice_nip.Substring(2);
                        }
                        
                        int? kntId = null;

                        // Customers are matched by NIP first and by email only when the NIP gave
                        // no match. A null lookup result leaves kntId null through the ?.
                        // operator, which later leads to creation or a default customer.
                        if (!kntId.HasValue && settings.KontrahenciIdentyfikujPoNip && !string.IsNullOrEmpty(order.invoice_nip))
                            kntId = modelService.Kontrahent.PobierzKontrahentaErpNaPodstawieNip(order.invoice_nip)?.Id;

                        if (!kntId.HasValue && settings.KontrahenciIdentyfikujPoEmail && !string.IsNullOrEmpty(order.email))
                            kntId = modelService.Kontrahent.PobierzKontrahentaErpNaPodstawieEmail(order.email)?.Id;


                        // The invoice company, delivery company, payment method and delivery
                        // method are overwritten on the order object itself. Every later step
                        // reads these derived values: the customer builder, the payment lookup,
                        // the delivery service lookup and the document names. So these calls must
                        // come before them.
                        order.invoice_company = this.utworzNazwePodmiotu(order);

                        // Indexes 0, 1 and 2 of this list feed Nazwa1, Nazwa2 and Nazwa3 on both
                        // the new-customer and the update paths.
                        List<string> czesciNazwyKntList = order.invoice_company.PodzielNazweKontrahenta();

                        order.delivery_company = this.utworzNazweOdbiorcy(order);

                        order.payment_method = this.utworzNazweFormyPlatnosci(order);

                        order.delivery_method = this.utworzKodUslugiDostawy(order);

                        // Built before any customer lookup. It may later get a numeric suffix when
                        // the code is already taken and the configured action is neither cancel
                        // nor merge.
                        string kodKontrahenta = this.utworzKodKontrahenta(order);

                        bool kontrahentWSTO = false;
                        // EU membership is decided by comparing invoice_country,
                        // case-insensitively, with the names in Static.KrajeUEList.
                        bool kontrahentZUE = Static.KrajeUEList.Count(x => x.ToUpper() == order.invoice_country.ToUpper()) > 0;
                        int export = 0;
                        bool oss = false;
                        int? rodzajTransakcji = null;
                        // Greek VAT numbers use the prefix EL rather than the ISO code GR. The
                        // code is swapped before it is used for NipKraj and for the NIP prefix
                        // strip on the create path.
                        if (order.invoice_country_code == "GR") order.invoice_country_code = "EL";

                        // The country class uses a different numbering per ERP. On Optima, POLSKA
                        // is 0, another EU country is 3 and any other country is 1. Otherwise they
                        // are 1, 2 and 3. For example, an EU country other than POLSKA gives 3 on
                        // Optima and 2 elsewhere.
                        if (settings.ErpTyp == ErpTypEnum.OPTIMA) export = order.invoice_country.ToUpper() == "POLSKA" ? 0 : kontrahentZUE ? 3 : 1;
                        else export = order.invoice_country.ToUpper() == "POLSKA" ? 1 : kontrahentZUE ? 2 : 3;

                        // The OSS branch applies only to EU buyers without a NIP. Optima gets the
                        // OSS/IOSS customer type, also used as the transaction kind. SUBIEKT gets
                        // the WDT type, a WDT transaction kind and the WSTO flag. The oss flag is
                        // read again for the customer code and for the VAT checks on lines.
                        if (settings.KontrahenciObslugaProceduryOss && kontrahentZUE && string.IsNullOrEmpty(order.invoice_nip))
                        {
                            if (settings.ErpTyp == ErpTypEnum.OPTIMA)
                            {
                                export = (int)KontrahenciTypTworzonegoKntEnum.OdbZagrPrywatnyOssIoss;
                                rodzajTransakcji = export;
                            }
                            else if (settings.ErpTyp == ErpTypEnum.SUBIEKT)
                            {
                                export = (int)KontrahenciTypTworzonegoKntEnum.Odbiorca_WDT;
                                rodzajTransakcji = (int)KontrahenciRodzajTransakcji.WDT_krajowyERP;
                                kontrahentWSTO = true;
                            }
                            oss = true;
                        }
                        // A configured customer type overrides export from both branches above.
                        // rodzajTransakcji and kontrahentWSTO keep whatever the OSS branch set.
                        if (settings.KontrahenciTypTworzonegoKontrahenta != null)
                        {
                            export = settings.KontrahenciTypTworzonegoKontrahenta.Value;
                        }

                        // Checked before any customer is created or updated. An order with an
                        // unknown payment form is abandoned without touching ERP customer data.
                        FormaPlatnosciBase formaPlatnosci = modelService.FormaPlatnosci.PobierzFormePlatnosciErpNaPodstawieNazwy(order.payment_method);

                        if (formaPlatnosci == null)
                        {
                            this.DodajWydarzenieBledu();
                            string komunikatBledu = "nie znaleziono w ERP formy płatności " + order.payment_method;
                            this.dodajKomunikatBleduDoTresciEmailZamowienia(order, komunikatEmail, komunikatBledu);
                            logger.Info($"PobierzZamowienia - {komunikatBledu} przerwanie przetwarzania zamówienia {order.order_id}");
                            continue;
                        }

                        TowarBase uslugaDostawy = null;

                        // A delivery service is required unless zero-cost deliveries are skipped
                        // and this delivery costs 0. The card must exist and be of type Usługa.
                        // The same condition guards the delivery line later, so uslugaDostawy is
                        // non-null wherever it is used.
                        if (!settings.ZamowieniaPomijajDostawyOZerowymKoszcie || order.delivery_price != 0)
                        {
                            uslugaDostawy = modelService.Towar.PobierzTowarErpNaPodstawieKodu(order.delivery_method);

                            if (uslugaDostawy == null || uslugaDostawy.Typ != (int)TowarTypEnum.Usługa)
                            {
                                this.DodajWydarzenieBledu();
                                string komunikatBledu = "nie znaleziono w ERP usługi " + order.delivery_method;
                                this.dodajKomunikatBleduDoTresciEmailZamowienia(order, komunikatEmail, komunikatBledu);
                                logger.Info($"PobierzZamowienia - {komunikatBledu} przerwanie przetwarzania zamówienia {order.order_id}");
                                continue;
                            }

                        }

                        // Chooses how to get a customer when none matched. In Auto mode, a
                        // non-empty code from utworzKntKodNaZamowieniu means an existing code is
                        // used, and an empty code means a new customer is created. Wylaczone never
                        // creates one. Any other mode keeps the default and creates.
                        if (!kntId.HasValue)
                        {
                            bool tworzNowegoKontrahenta = true;
                            if (settings.KontrahenciPrzypisywaniaKartotekiNaZamowienieTryb == PrzypisywaniaKartotekiNaZamowienieTrybEnum.Auto)
                            {
                                // The exception reaches the per-order catch. So in Auto mode every
                                // unmatched order fails with this message until the query is
                                // configured.
                                if (settings.KontrahenciKodKntNaZamowieniu == null || string.IsNullOrEmpty(settings.KontrahenciKodKntNaZamowieniu.Zapytanie))
                                    throw new Exception("Nie ustawiono zapytania do generowania kodu kontrahenta które jest obowiązkowe w trybie tworzenia/przypisywania kontrahenta na zamówienie.");

                                string kod = this.utworzKntKodNaZamowieniu(order, oss);
                                if (string.IsNullOrEmpty(kod))
                                    tworzNowegoKontrahenta = true;
                                else
                                    tworzNowegoKontrahenta = false;
                            }
                            else if (settings.KontrahenciPrzypisywaniaKartotekiNaZamowienieTryb == PrzypisywaniaKartotekiNaZamowienieTrybEnum.Wylaczone)
                                tworzNowegoKontrahenta = false;

                            if (tworzNowegoKontrahenta)
                            {

                                logger.Info($"PobierzZamowienia - nie znaleziono kontrahenta na podstawie nip={order.invoice_nip} email={order.email}");

                                // The country prefix is removed before the NIP is stored on a new
                                // customer: for example, code DE with NIP "DE123" becomes "123".
                                // This comparison is case-sensitive, unlike the PL step above.
                                if (!string.IsNullOrEmpty(order.invoice_nip) && order.invoice_nip.Length >= 2 && (order.invoice_nip.Substring(0, 2) == order.invoice_country_code))
                                {
                                    order.invoice_nip = order.invoice_nip.Substring(2);
                                }

                                // When the generated code is taken, the configured action decides:
                                // Anuluj skips the order, Polacz assigns it to the existing
                                // customer, and any other value appends a numerator to make the
                                // code unique.
                                KontrahentBase istniejacyKontrahent = modelService.Kontrahent.PobierzKontrahentaErpNaPodstawieKodu(kodKontrahenta);

                                if (istniejacyKontrahent != null)
                                {
                                    if (settings.KontrahenciTworzenieKoduKontrahenta.ZnalezionoPoszukiwanyKodDzialanie ==
                                        ZnalezionoPoszukiwanyKodDzialanieEnum.Anuluj)
                                    {
                                        this.DodajWydarzeniePominiecia();
                                        string komunikatBledu = $"kontrahent o kodzie {istniejacyKontrahent.Kod} już istnieje w systemie ERP";
                                        this.dodajKomunikatBleduDoTresciEmailZamowienia(order, komunikatEmail, komunikatBledu);
                                        logger.Info($"PobierzZamowienia - {komunikatBledu}, anulowanie przetwarzania zamówienia {order.order_id}");
                                        continue;
                                    }
                                    else if (settings.KontrahenciTworzenieKoduKontrahenta.ZnalezionoPoszukiwanyKodDzialanie == ZnalezionoPoszukiwanyKodDzialanieEnum.Polacz)
                                    {
                                        logger.Info($"PobierzZamowienia - kontrahent o kodzie {istniejacyKontrahent.Kod} już istnieje w systemie ERP, zamówienie {order.order_id} zostanie przypisane do kontrahenta ERP o id {istniejacyKontrahent.Id}");
                                        kntId = istniejacyKontrahent.Id;
                                    }
                                    else
                                    {

                                        // The numerator is the largest numeric suffix among the
                                        // matching codes, plus one. Suffixes that do not parse
                                        // count as 0. For example, with code ABC and matches ABC,
                                        // ABC2 and ABCX, the suffixes "", "2" and "X" give 0, 2
                                        // and 0. The max is 2 and the new code is ABC3.
                                        List<KontrahentBase> kontahenciPasujacyDoKoduList = modelService.Kontrahent.PobierzListeKontrahentowErpNaPodstawieKodu(kodKontrahenta);
                                        int maxKntKodNumerator = kontahenciPasujacyDoKoduList.Select(x => x.Kod.Substring(kodKontrahenta.Length)).Select(x =>
                                        {
                                            if (int.TryParse(x, out int value))
                                                return value;
                                            else
                                                return 0;
                                        }).Max();

                                        kodKontrahenta += (maxKntKodNumerator + 1).ToString();
                                        logger.Info("PobierzZamowienia - rozszerzono kod kontrahenta o numerator " + kodKontrahenta);
                                    }
                                }

                                // Still null here unless Polacz assigned the existing customer,
                                // which skips creation.
                                if (!kntId.HasValue)
                                {
                                    StatusKontrahentaEnum statusKontrahenta = settings.KontrahenciStatusKontrahenta;

                                    // In Auto the status depends on the invoice request:
                                    // Potencjalny when a NIP is present and want_invoice is 1,
                                    // otherwise Ogolny. Only Potencjalny, together with the
                                    // VAT-payer setting, triggers the online VAT check.
                                    if (settings.KontrahenciStatusKontrahenta == StatusKontrahentaEnum.Auto)
                                    {
                                        if (!string.IsNullOrEmpty(order.invoice_nip) && order.want_invoice == 1) statusKontrahenta = StatusKontrahentaEnum.Potencjalny;
                                        else statusKontrahenta = StatusKontrahentaEnum.Ogolny;
                                    }

                                    bool vatCzynny = false;
                                    if (statusKontrahenta == StatusKontrahentaEnum.Potencjalny && settings.KontrahenciPodatnikVatPodmiotGosp)
                                    {
                                        // This is the only await in the method. The VAT check uses
                                        // the NIP without its country prefix and the country code,
                                        // possibly already changed from GR to EL.
                                        vatCzynny = await WeryfikujVatCzynny(order.invoice_nip, order.invoice_country_code);
                                    }

                                    // A new session is opened before each builder chain, here and
                                    // before the update, document and address builders. This keeps
                                    // each ERP save separate.
                                    klientAPI.Kontrahent.UtworzNowaSesje();

                                    // The new customer takes the generated or numbered code as
                                    // Akronim, the split name parts, the contact data, the
                                    // converted status, the export class and the payment form.
                                    // Documents are always computed from gross.
                                    BaseKontrahentBuilder kontrahent = klientAPI.Kontrahent.DodajNowegoKontrahenta()
                                        .Akronim(kodKontrahenta)
                                        .Nazwa1(czesciNazwyKntList[0])
                                        .Nazwa2(czesciNazwyKntList[1])
                                        .Nazwa3(czesciNazwyKntList[2])
                                        .NipKraj(order.invoice_country_code)
                                        .Nip(order.invoice_nip)
                                        .Telefon(order.phone)
                                        .Email(order.email)
                                        .Status(modelService.Kontrahent.KonwertujNaStatusKontrahentaErp(statusKontrahenta))
                                        .Export(export)
                                        .WSTO(kontrahentWSTO)
                                        .PodatnikVat(vatCzynny)
                                        .DokLiczonyOdBrutto(true)
                                        .FormaPlatnosci(formaPlatnosci.Id);

                                    // The address country is the country name on Optima and the
                                    // country code on other ERPs.
                                    BaseKontrahentAdresBuilder adresKontrahenta = kontrahent.DodajAdresKontrahenta()
                                        .Ulica(order.invoice_address).KodPocztowy(order.invoice_postcode)
                                        .Miasto(order.invoice_city)
                                        .Kraj(settings.ErpTyp == ErpTypEnum.OPTIMA ? order.invoice_country : order.invoice_country_code);

                                    // The id of the saved customer becomes kntId, which the
                                    // document uses below.
                                    KontrahentResult utworzonyKontrahent = kontrahent.Zapisz();
                                    kntId = utworzonyKontrahent.Knt_Id;

                                    logger.Info($"PobierzZamowienia - utworzono kontrahenta o kodzie={utworzonyKontrahent.Knt_Kod} email={utworzonyKontrahent.Knt_Id}");
                                }
                            }
                            else if (tworzNowegoKontrahenta == false)
                            {
                                // The non-create path takes the code from the order query and
                                // falls back to the default code from the settings. A missing
                                // customer only sets przerwanieDodawaniaDok, and the shared check
                                // after this block skips the order.
                                string kntKod = this.utworzKntKodNaZamowieniu(order, oss);

                                if (string.IsNullOrEmpty(kntKod))
                                {
                                    kntKod = settings.KontrahenciDomyslnyKontrahentZamowienia;
                                }

                                if (!string.IsNullOrEmpty(kntKod))
                                {
                                    KontrahentBase domyslnyKontrahent = modelService.Kontrahent.PobierzKontrahentaErpNaPodstawieKodu(kntKod);

                                    if (domyslnyKontrahent == null)
                                    {
                                        this.DodajWydarzeniePominiecia();
                                        string komunikatBledu = "nie znalieziono domyślnego kontrahenta dla kodu " + settings.KontrahenciDomyslnyKontrahentZamowienia;
                                        this.dodajKomunikatBleduDoTresciEmailZamowienia(order, komunikatEmail, komunikatBledu);
                                        logger.Info($"PobierzZamowienia - {komunikatBledu}. Przetwarzanie zamówienia zostanie przerwane");
                                        przerwanieDodawaniaDok = true;
                                    }
                                    else
                                        kntId = domyslnyKontrahent.Id;
                                }
                                else
                                {
                                    this.DodajWydarzeniePominiecia();
                                    string komunikatBledu = "brak domyślnego kontrahenta";
                                    this.dodajKomunikatBleduDoTresciEmailZamowienia(order, komunikatEmail, komunikatBledu);
                                    logger.Info($"PobierzZamowienia - {komunikatBledu}. Przetwarzanie zamówienia zostanie przerwane");
                                    przerwanieDodawaniaDok = true;
                                }
                            }
                            else 
                            {
                                this.DodajWydarzeniePominiecia();
                                string komunikatBledu = "brak domyślnego kontrahenta";
                                this.dodajKomunikatBleduDoTresciEmailZamowienia(order, komunikatEmail, komunikatBledu);
                                logger.Info($"PobierzZamowienia - {komunikatBledu}. Przetwarzanie zamówienia zostanie przerwane");
                                przerwanieDodawaniaDok = true;
                            }
                        }
                        else if (settings.KontrahenciAktualizujKartoteki)
                        {
                            logger.Trace($"PobierzZamowienia - aktualizacja kartoteki kontrahenta o id {kntId.Value}.");

                            klientAPI.Kontrahent.UtworzNowaSesje();

                            BaseKontrahentBuilder kontrahent = klientAPI.Kontrahent.ModyfikujKontrahenta(kntId.Value);

                            if (settings.KontrahenciAktualizujNazwa)
                                kontrahent.Nazwa1(czesciNazwyKntList[0]).Nazwa2(czesciNazwyKntList[1]).Nazwa3(czesciNazwyKntList[2]);

                            if (settings.KontrahenciAktualizujNip)
                                kontrahent.Nip(order.invoice_nip);

                            if (settings.KontrahenciAktualizujKodKraju)
                                kontrahent.NipKraj(order.invoice_country_code);

                            if (settings.KontrahenciAktualizujTelefon)
                                kontrahent.Telefon(order.phone);

                            if (settings.KontrahenciAktualizujEmail)
                                kontrahent.Email(order.email);

                            if (settings.KontrahentAktualizujDokOdBrutto)
                                kontrahent.DokLiczonyOdBrutto(true);

                            if (settings.KontrahentAktualizujFormePlatnosci)
                                kontrahent.FormaPlatnosci(formaPlatnosci.Id);

                            kontrahent.Export(export)
                            .WSTO(kontrahentWSTO);

                            BaseKontrahentAdresBuilder adres = kontrahent.DodajAdresKontrahenta();

                            // The order carries the street as one string in invoice_address, so
                            // the separate house and flat numbers are blanked before it is
                            // written.
                            if (settings.KontrahenciAktualizujUlica)
                            {
                                adres.NumerDomu("").NumerLokalu("");
                                adres.Ulica(order.invoice_address);
                            }

                            if (settings.KontrahenciAktualizujKodPocztowy)
                                adres.KodPocztowy(order.invoice_postcode);

                            if (settings.KontrahenciAktualizujMiasto)
                                adres.Miasto(order.invoice_city);

                            if (settings.KontrahenciAktualizujKraj)
                                adres.Kraj(settings.ErpTyp == ErpTypEnum.OPTIMA ? order.invoice_country : order.invoice_country_code);

                            KontrahentResult utworzonyKontrahent = kontrahent.Zapisz();
                            // kntId is taken from the save result, so the document uses whatever
                            // id the update returned.
                            kntId = utworzonyKontrahent.Knt_Id;
                        }

                        if (przerwanieDodawaniaDok)
                        {
                            logger.Info($"PobierzZamowienia - przerwanie przetwarzania zamówienia {order.order_id}");
                            continue;
                        }

                        // For Optima with manufacturer import, extended data is fetched for the
                        // numeric shop product ids of this order. Ids that do not parse become 0
                        // and are dropped by the filter.
                        Dictionary<int, Product> productExtendedDataDic = null;
                        if (settings.ErpTyp == ErpTypEnum.OPTIMA && settings.PobTowarowProducent)
                        {
                            List<int> productIdList = order.products.Select(x =>
                            {
                                if (int.TryParse(x.product_id, out int result))
                                    return result;
                                else
                                    return 0;
                            }).Where(x => x > 0).ToList();
                            productExtendedDataDic = this.getInventoryProductsData(inventory.inventory_id, productIdList);
                        }

                        foreach (OrderLine product in order.products)
                        {
                            // Loaded once, on the first product line of the run, and then reused.
                            if (cenySparowaneList == null)
                                cenySparowaneList = modelService.CenaSparowana.PobierzSparowaneCeny();


                            int? productErpId = null;
                            // Looks up the ERP card by sku first and by EAN only when the sku gave
                            // no card.
                            if (!productErpId.HasValue || productErpId.Value == 0)
                            {
                                // Znajdowanie po kodzie
                                if (!string.IsNullOrEmpty(product.sku))
                                    productErpId = modelService.Towar.PobierzTowarErpNaPodstawieKodu(product.sku)?.ErpId;

                                // Znajdowanie po EAN
                                if (!string.IsNullOrEmpty(product.ean) && !productErpId.HasValue)
                                    productErpId = modelService.Towar.PobierzTowarErpNaPodstawieEan(product.ean)?.ErpId;
                            }



                            // Unmatched lines are handled in one of three ways: a new card is
                            // created when allowed, the whole order is skipped, or the line is
                            // marked with id "0". After this loop product_id holds the ERP card id
                            // as text, and the document loop below reads it that way.
                            if (!productErpId.HasValue || productErpId.Value == 0)
                            {
                                logger.Info($"Towar ze sklepu " + product.sku + " nie jest sparowany z żadnym z systemu ERP.");

                                // tworzenie nowego artykułu
                                if (settings.ZamowieniaTworzNoweKartotekiTowarowe)
                                {
                                    Product productToGenerate = new Product
                                    {
                                        sku = product.sku,
                                        ean = product.ean,
                                        text_fields = new Dictionary<string, object>
                                        {
                                            { "name", product.name },
                                        },
                                        tax_rate = (decimal)product.tax_rate,
                                    };

                                    // The manufacturer id is copied only when extended data was
                                    // fetched and contains this shop product.
                                    if (productExtendedDataDic != null && int.TryParse(product.product_id, out int prodIntId))
                                    {
                                        if (productExtendedDataDic.ContainsKey(prodIntId))
                                            productToGenerate.manufacturer_id = productExtendedDataDic[prodIntId].manufacturer_id;
                                    }

                                    productErpId = this.utworzAktualizujTowarWErpNaBazieDanychZeSklepu(klientAPI, null, productToGenerate, null, sparowaneStawkiVat, producenciShop);
                                    // An id of 0 means the card was not created. The order is
                                    // flagged for abort but the loop goes on, and this line's
                                    // product_id becomes "0".
                                    if (productErpId.Value == 0)
                                    {
                                        this.DodajWydarzenieBledu();
                                        string komunikatBledu = "nie udało się dodać do ERP productu o id " + product.product_id;
                                        this.dodajKomunikatBleduDoTresciEmailZamowienia(order, komunikatEmail, komunikatBledu);
                                        logger.Info("PobierzZamowienia - " + komunikatBledu);
                                        przerwanieDodawaniaDok = true;
                                    }

                                    product.product_id = productErpId.Value.ToString();
                                }
                                else
                                {
                                    if (settings.ZamowieniaPomijajZamowieniaZNierozpoznanymiTowarami)
                                    {
                                        this.DodajWydarzeniePominiecia();
                                        string komunikatBledu = "zamówienie ma nierozpoznane towary";
                                        this.dodajKomunikatBleduDoTresciEmailZamowienia(order, komunikatEmail, komunikatBledu);
                                        logger.Info($"PobierzZamowienia - {komunikatBledu}. Koniec przetwarzania zamówienia {order.order_id}");
                                        przerwanieDodawaniaDok = true;

                                        // Ends the line loop at the first unrecognised product.
                                        // The lines already processed keep their rewritten ids,
                                        // but the order is abandoned at the check below.
                                        break;

                                    }
                                    else
                                    {
                                        product.product_id = "0";
                                    }
                                }

                            }
                            else
                                product.product_id = productErpId.Value.ToString();
                        }

                        // Repeats the already-added check for this one order right before the
                        // document is built. An order that is now reported as added is skipped and
                        // logged as an error instead of being created again.
                        if (!zamowienieId.HasValue)
                        {
                            List<int> zamowieniaPobraneIdList = ModelsService.GetInstance().Zamowienie.PobierzZamowieniaDodaneDoErp(new List<int>() { order.order_id });
                            if (zamowieniaPobraneIdList.Contains(order.order_id))
                            {
                                this.DodajWydarzeniePominiecia();
                                przerwanieDodawaniaDok = true;
                                string komunikatBledu = $"zamówienie {order.order_id} zostało już pobrane do ERP";
                                this.dodajKomunikatBleduDoTresciEmailZamowienia(order, komunikatEmail, komunikatBledu);
                                logger.Error("PobierzZamowienia - " + komunikatBledu);
                            }
                        }

                        if (przerwanieDodawaniaDok)
                        {
                            logger.Info($"PobierzZamowienia - przerwanie przetwarzania zamówienia {order.order_id}");
                            continue;
                        }

                        // Document type codes: Optima uses 302 for an invoice, 305 for a receipt
                        // and 308 otherwise. Non-Optima ERPs ignore this value and get 6 when the
                        // document is created.
                        int dokTyp = 308;
                        if (settings.ErpTyp == ErpTypEnum.OPTIMA && settings.KonfZamowieniaTypTworzonegoDok == Models.Enums.TypTworzonegoDokEnum.Faktura) dokTyp = 302;
                        else if (settings.ErpTyp == ErpTypEnum.OPTIMA && settings.KonfZamowieniaTypTworzonegoDok == Models.Enums.TypTworzonegoDokEnum.Paragon) dokTyp = 305;

                        string magazyn = "";
                        if (settings.KonfZamowieniaUstawiajMagazynNaPodstawieStatusuZeSklepu)
                        {
                            // The warehouse is taken from the first mapping whose StatusId equals
                            // the order status. With no match, magazyn becomes null and is passed
                            // on as null.
                            magazyn = settings.KonfZamowieniaStatusMagazynList.FirstOrDefault(x => x.StatusId == order.order_status_id)?.Magazyn;
                        }

                        if (orderSourcesDic == null)
                        {
                            orderSourcesDic = this.getOrderSources();
                        }

                        // order_source_id is parsed and looked up in the sources loaded on first
                        // use. An unknown id or a non-numeric value throws, and the per-order
                        // catch handles it.
                        order.order_source = orderSourcesDic[int.Parse(order.order_source_id)];

                        klientAPI.Dokumenty.UtworzNowaSesje();
                        BaseDokumentBuilder rezerwacja = klientAPI.Dokumenty.TypPrzetwarzanegoDokumentu(DokXlTyp.Zamowienie)
                            .DodajNowyDokument(settings.ErpTyp == ErpTypEnum.OPTIMA ? dokTyp : 6)
                            .UstawKontrahenta(kntId.Value);

                        if (settings.KonfZamowieniaNabywcaAktualizujNazwa && settings.KonfZamowieniaUstawiajDaneKntNaDokumencie)
                            rezerwacja.UstawPodmiotNazwa(order.invoice_company);
                        if (settings.KonfZamowieniaOdbiorcaAktualizujNazwa && settings.KonfZamowieniaUstawiajDaneKntNaDokumencie)
                            rezerwacja.UstawOdbiorcaNazwa(order.delivery_company);
                        // The receiver NIP is cleared first. When the update setting is also on,
                        // it is then overwritten with the invoice NIP, so the second call wins.
                        if (settings.KonfZamowieniaCzyscPoleNipDanychOdbiorcy)
                            rezerwacja.UstawNipOdbiorcy("");
                        if (settings.KonfZamowieniaOdbiorcaAktualizujNip)
                            rezerwacja.UstawNipOdbiorcy(order.invoice_nip);
                        if (settings.KonfZamowieniaNabywcaAktualizujNip)
                            rezerwacja.UstawNipPodmiotu(order.invoice_nip);

                        string symbolDokumentu = this.utworzSymbolDokumentu(order);

                        // Sets the header fields. The issue date is built from the Unix timestamp
                        // date_add, which in receipt mode is the receipt's date. The foreign
                        // number is either "Zamówienie" followed by the shop id or left empty.
                        rezerwacja.UstawTypNettoBrutto(2)
                            .UstawWalute(order.currency)
                            .UstawUwagi(this.utworzOpisZamowienia(order))
                            .UstawFormePlatnosci(formaPlatnosci.Id)
                            .UstawSymbol(symbolDokumentu)
                            .UstawNrListuPrzewozowego(order.delivery_package_nr)
                            .UstawNumerObcy(settings.ZamowieniaUzupelniajPoleNrZamowieniaRo ? "Zamówienie " + order.order_id.ToString() : "")
                            .UstawDateWystawienia(order.date_add.UnixTimeStampToDateTime())
                            .UstawSerie(this.utworzSerieDokumentu(order))
                            .UstawMagazynZrodlowy(magazyn)
                            .UstawRodzajTransakcji(rodzajTransakcji);

                        if (settings.KonfZamowieniaTypTworzonegoDok == Models.Enums.TypTworzonegoDokEnum.Paragon)
                        {
                            rezerwacja.UstawGenerujWZ(false);
                        }

                        // The document number is copied from the shop number by position. The
                        // series format and the full number are split on '/', and the part at the
                        // index of "%N" is parsed. For example, format "FV/%N/%M" with full number
                        // "FV/42/7" gives index 1, which is 42.
                        if (settings.KonfZamowieniaUstawiajNrDokumentuZgodnyZeSklepem && settings.ErpTyp == ErpTypEnum.OPTIMA
                         && order.series_id != null && (!string.IsNullOrEmpty(order.document_full_nr)))
                        {

                            if (serieDokBL == null)
                                serieDokBL = this.getSeries();

                            Series seria = serieDokBL.FirstOrDefault(x => x.id == order.series_id.Value);

                            int numerDokIndex = seria.format.Split('/').ToList().IndexOf("%N");
                            string numerDokString = order.document_full_nr.Split('/').ToList()[numerDokIndex];

                            rezerwacja.UstawNumerDokumentu(int.Parse(numerDokString));
                        }

                        if (settings.KonfZamowieniaOdbiorcaAktualizujEmail && settings.KonfZamowieniaUstawiajDaneKntNaDokumencie)
                            rezerwacja.UstawOdbiorcaEmail(order.email);

                        // On Optima the buyer and receiver addresses are written on the document
                        // itself, field by field. On SUBIEKT a delivery address record linked to
                        // the customer is used instead.
                        if (settings.ErpTyp == ErpTypEnum.OPTIMA && settings.KonfZamowieniaUstawiajDaneKntNaDokumencie)
                        {
                            BaseDokumentKntAdresBuilder adresNabywcy = rezerwacja.DodajAdresKontrahenta();

                            if (settings.KonfZamowieniaNabywcaAktualizujUlica)
                            {
                                adresNabywcy.NumerDomu("").NumerLokalu("");
                                adresNabywcy.Ulica(order.invoice_address);
                            }

                            if (settings.KonfZamowieniaNabywcaAktualizujKodPocztowy)
                                adresNabywcy.KodPocztowy(order.invoice_postcode);

                            if (settings.KonfZamowieniaNabywcaAktualizujMiasto)
                                adresNabywcy.Miasto(order.invoice_city);

                            if (settings.KonfZamowieniaNabywcaAktualizujKraj)
                                adresNabywcy.Kraj(order.invoice_country);

                            BaseDokumentOdbAdresBuilder adresOdbiorcy = rezerwacja.DodajAdresOdbiorcy();

                            if (settings.KonfZamowieniaOdbiorcaAktualizujUlica)
                            {
                                adresOdbiorcy.NumerDomu("").NumerLokalu("");
                                adresOdbiorcy.Ulica(order.delivery_address);
                            }

                            if (settings.KonfZamowieniaOdbiorcaAktualizujKodPocztowy)
                                adresOdbiorcy.KodPocztowy(order.delivery_postcode);

                            if (settings.KonfZamowieniaOdbiorcaAktualizujMiasto)
                                adresOdbiorcy.Miasto(order.delivery_city);

                            if (settings.KonfZamowieniaOdbiorcaAktualizujKraj)
                                adresOdbiorcy.Kraj(order.delivery_country);
                        }
                        else if (settings.ErpTyp == ErpTypEnum.SUBIEKT)
                        {
                            if (settings.KontrahenciUstawiajAdresDocelowy)
                            {
                                int?adresId = null;

                                // An existing address is reused when one matches the name, street,
                                // city and postcode, unless a new one must always be created. A
                                // new address is marked as a shipping address and tied to kntId.
                                // Without an id the order fails through the throw below.
                                if (!settings.KntAdresZawszeTworzNowy)
                                {
                                    adresId = modelService.Kontrahent.PobierzIdAdresuKontrahenta(kntId.Value, order.delivery_fullname, order.delivery_address,order.delivery_city, order.delivery_postcode);
                                }

                                if(!adresId.HasValue)
                                {
                                    List<string> czesciNazwyKntDostawaList = order.delivery_company.PodzielNazweKontrahenta();
                                    klientAPI.Adres.UtworzNowaSesje();

                                    BaseAdresBuilder adresDostawy = klientAPI.Adres.DodajNowyAdres()
                                                .Ulica(order.delivery_address)
                                                .Kraj(order.delivery_country_code)
                                                .Miasto(order.delivery_city)
                                                .KodPocztowy(order.delivery_postcode)
                                                .Nazwa1(czesciNazwyKntDostawaList[0])
                                                .Nazwa2(czesciNazwyKntDostawaList[1])
                                                .Nazwa3(czesciNazwyKntDostawaList[2])
                                                .Wysylkowy(true)
                                                .KntNumer(kntId.Value);

                                    KntAdresResult utworzonyAdresDostawy = adresDostawy.Zapisz();

                                    adresId = utworzonyAdresDostawy.Adr_Id;
                                }


                                if (adresId.HasValue)
                                    rezerwacja.UstawAdresDostawy(adresId.Value);
                                else
                                    throw new Exception("Nie udało sie utworzyć/wyszukać adresu dostawy kontrahenta.");
                            }
                        }

                        OrderLine product1 = order.products[0];
                        string numerPelnyZamowienia = "";
                        // On SUBIEKT the header is saved first and its full number is kept for the
                        // extra fields sent back later. The document is then reopened by id so the
                        // lines and attributes are added to the saved header.
                        if (settings.ErpTyp == ErpTypEnum.SUBIEKT)
                        {
                            rezerwacja.ZapiszNaglowekDokumentu();
                            DokumentResult tempResult = rezerwacja.ZapiszDokument();
                            numerPelnyZamowienia = tempResult.TrN_NumerPelny;
                            // The saved header is deleted again if this order fails before its
                            // final save, so no orphan is left and the next run retries the order.
                            zapisanyNaglowekId = tempResult.TrN_ID;
                            rezerwacja = klientAPI.Dokumenty.OtworzDokument(tempResult.TrN_ID, 6);
                        }


                        #region ZAM_ATRYBUTY_HANDLOWE

                        // The invoice-request attribute is added only when the buyer asked for an
                        // invoice and an attribute code is configured.
                        if (order.want_invoice == 1 && settings.ZamowieniaDodajAtrybutDlaOpcjiChceFakture && !string.IsNullOrEmpty(settings.ZamowieniaAtrybutDlaOpcjiChceFakture))
                        {
                            rezerwacja.DodajAtrybut()
                            .Kod(settings.ZamowieniaAtrybutDlaOpcjiChceFakture)
                            .Zapisz();
                        }

                        #endregion

                        // Only lines whose product_id is a positive number become document lines.
                        // Lines marked "0" become an attribute or a trace entry instead.
                        foreach (OrderLine product in order.products)
                        {
                            if (!string.IsNullOrEmpty(product.product_id) && int.TryParse(product.product_id, out int prodId) && (Convert.ToInt32(product.product_id) > 0))
                            {
                                // A negative shop rate marks a VAT-exempt line. For example,
                                // tax_rate -1 gives the suffix "ZW", and on Optima the line is set
                                // to rate 0 with "ZW".
                                string zw = product.tax_rate < 0 ? "ZW" : "";

                                if (oss && settings.ErpTyp == ErpTypEnum.OPTIMA)
                                {
                                    // For OSS on Optima, the item card must have a VAT rate for
                                    // the buyer's country. Otherwise the order fails through the
                                    // per-order catch.
                                    bool result = modelService.Towar.SprawdzCzyIstniejeStawkaVatDlaDanegoKraju(Convert.ToInt32(product.product_id), order.invoice_country_code);
                                    if (!result)
                                        throw new Exception("Brak zdefiniowanej stawki VAT obowiązującej w kraju odbiorcy (" + order.invoice_country_code + "). Uzupełnij stawkę VAT na karcie towaru Id=" + product.product_id);
                                }

                                var pozycja = rezerwacja.DodajPozycjeDokumentu()
                                    .UstawIdTowaru(Convert.ToInt32(product.product_id))
                                    .UstawIlosc(product.quantity);

                                if (settings.KonfZamowieniaUstawiajNazwePoczatkowaPozTakaJakNaZamowieniu)
                                    pozycja.UstawNazweTowaru(product.name);

                                // The VAT rate is set explicitly except for private EU buyers
                                // under OSS handling. For those the rate is not set here.
                                if (!(settings.KontrahenciObslugaProceduryOss && kontrahentZUE) || !string.IsNullOrEmpty(order.invoice_nip))
                                {
                                    if (settings.ErpTyp == ErpTypEnum.OPTIMA)
                                    {
                                        pozycja.UstawStawkeVAT((decimal)(zw == "ZW" ? 0 : product.tax_rate), zw);
                                    }
                                    else
                                    {
                                        // Non-Optima lines need a paired rate whose shop value
                                        // equals tax_rate. For example, a shop rate of 23 maps to
                                        // the ErpStawkaNazwa of the pair with ShopStawkaWartosc
                                        // 23. With no pair the order fails.
                                        StawkaVatBase sparowanaStawka = sparowaneStawkiVat.FirstOrDefault(x => x.ShopStawkaWartosc == (decimal)product.tax_rate);

                                        if (sparowanaStawka == null)
                                            throw new Exception($"Nie znaleziono sparowanej stawki VAT dla {product.tax_rate}. Proszę ustawić parowanie (Towary->Stawki VAT).");

                                        pozycja.UstawStawkeVAT(null, sparowanaStawka.ErpStawkaNazwa);
                                    }
                                }

                                if (settings.KonfZamowieniaUstawiajCenePoczatkowaPozTakaJakNaZamowieniu)
                                    pozycja.UstawCene(product.price_brutto);

                                // The line value is the gross unit price times the quantity: for
                                // example 19.99 × 3 = 59.97. This is set even when the starting
                                // price is not.
                                pozycja.UstawWartosc(product.price_brutto * product.quantity, true, true);
                                rezerwacja.ZapiszPozycjeDokumentu();
                            }
                            else
                            {
                                // pominięto nierozpoznany towar
                                if (settings.ZamowieniaZapisujInfoONierozpoznanymTowarzeDoAtrybutuZam && 
                                    !string.IsNullOrEmpty(settings.ZamowieniaAtrybutZNierozpoznanymTowarem))
                                {
                                    rezerwacja.DodajAtrybut()
                                            .Kod(settings.ZamowieniaAtrybutZNierozpoznanymTowarem)
                                            .Wartosc(product.name ?? "")
                                            .Zapisz();
                                    logger.Trace("PobierzZamowienia - dodano na dokument atrybut o nierozpoznanym towarze");
                                }
                                else
                                {
                                    logger.Trace("PobierzZamowienia - pominięto nierozpoznany towar " + product.sku);
                                }


                            }
                        }

                        // Uses the same condition as the delivery service lookup above, so
                        // uslugaDostawy was found and checked whenever this line is added.
                        if (!settings.ZamowieniaPomijajDostawyOZerowymKoszcie || order.delivery_price != 0)
                        {
                            var pozycjaDostawy = rezerwacja.DodajPozycjeDokumentu()
                                .UstawIdTowaru(uslugaDostawy.ErpId)
                                .UstawIlosc(dostawaIlosc);

                            if (settings.KonfZamowieniaUstawiajCenePoczatkowaPozTakaJakNaZamowieniu)
                                pozycjaDostawy.UstawCene(order.delivery_price);

                            pozycjaDostawy.UstawWartosc(order.delivery_price, true, true);

                            rezerwacja.ZapiszPozycjeDokumentu();
                        }

                        // The pickup point id from the order is stored in the configured
                        // attribute.
                        if(settings.ZamKonfDodatPunktOdbioruDodawajAtrybut 
                            && !string.IsNullOrEmpty(settings.ZamKonfDodatPunktOdbioruAtrybutKod))
                        {
                            rezerwacja.DodajAtrybut()
                                .Kod(settings.ZamKonfDodatPunktOdbioruAtrybutKod)
                                .Wartosc(order.delivery_point_id)
                                .Zapisz();
                        }

                        if (settings.KonfZamowieniaUstawiajAtrybutNaPodstawieStatusuZeSklepu)
                        {
                            // The first attribute mapped to the order status is added. With no
                            // mapping, or an empty code, nothing is added.
                            string atrybutStatusu = settings.KonfZamowieniaStatusAtrybutList.FirstOrDefault(x => x.StatusId == order.order_status_id)?.Atrybut;

                            if(!string.IsNullOrEmpty(atrybutStatusu))
                            {
                                rezerwacja.DodajAtrybut()
                                    .Kod(atrybutStatusu)
                                    .Zapisz();
                            }
                        }

                        if (settings.ZamKonfDodatDodawajAtrybutyDodatkowe 
                            && settings.ZamKonfDodatAtrybutyDodatkoweList != null && settings.ZamKonfDodatAtrybutyDodatkoweList.Count > 0)
                        {
                            // Payment history is fetched per order, and only when extra attributes
                            // are configured. The last payment's external id, or "" when there are
                            // no payments, is passed to every attribute value template.
                            List<Payment> payments = this.getOrderPaymentsHistory(order.order_id);
                            
                            foreach (AtrybutDoDodania atr in settings.ZamKonfDodatAtrybutyDodatkoweList)
                            {
                                string wartoscAtr = this.utworzZawartoscAtrybutu(atr.WartoscString, order, payments.LastOrDefault()?.external_payment_id ?? "");
                                rezerwacja.DodajAtrybut()
                                    .Id(atr.ErpId)
                                    .Wartosc(wartoscAtr)
                                    .Zapisz();
                            }
                        }

                        if (getOrderRequestData.include_custom_extra_fields = 
                            settings.KonfZamowieniaDodawajAtrybutyZWartosciamiPolDodatkowych && order.custom_extra_fields != null 
                            && order.custom_extra_fields.Count > 0)
                        {
                            //pola dodatkowe
                            foreach (var field in order.custom_extra_fields)
                            {
                                // Each extra field is matched to an attribute by PoleId equal to
                                // the field key. Fields without a mapping are ignored.
                                PoleDodatkoweAtrybut poleAtrybut = settings.KonfZamowieniaPoleDodatAtrybutList.FirstOrDefault(x => x.PoleId == field.Key);
                                if (poleAtrybut != null)
                                {
                                    rezerwacja.DodajAtrybut()
                                        .Kod(poleAtrybut.Atrybut)
                                        .Wartosc(field.Value)
                                        .Zapisz();
                                }
                            }
                        }

                        // The buffer flag, the fiscalization of receipts and the settlement of
                        // cash payments are set just before the final save, after all lines and
                        // attributes are in place.
                        rezerwacja.UstawBufor(settings.KonfZamowieniaTworzonyDokBufor);

                        if (settings.KonfZamowieniaTypTworzonegoDok == Models.Enums.TypTworzonegoDokEnum.Paragon)
                            rezerwacja.UstawFiskalizujDokument(true);

                        if (settings.KonfZamowieniaAutomatyczneRozliczanieFakturGotowkowych)
                            rezerwacja.PotwierdzenieCalkowitejWplatyGotowki();


                        // A failed final save discards the document itself.
                        zapisanyNaglowekId = null;
                        // This final save produces the ERP document whose id is recorded with the
                        // shop order below.
                        DokumentResult ro = rezerwacja.ZapiszDokument();

                        // This record is made only after the final save has returned, so it always
                        // refers to a saved ERP document. It pairs the ERP id with the shop order
                        // id, status and source.
                        ZamowienieBase zamowienieOptima = modelService.Zamowienie.UtworzObiektZamowienia(ro.TrN_ID, order.order_id, order.order_status_id, int.Parse(order.order_source_id));

                        zamowienieOptima.AktualizujTabeleSynchronizacji();

                        this.DodajWydarzenieTworzenia();

                        // Values for shop order fields are computed from the configured queries.
                        // They use the full number captured after the SUBIEKT header save, or the
                        // final number otherwise. Null values are left out, and a failed send only
                        // logs an error, while the ERP document stays created.
                        if (settings.KonfZamowieniaPoleDodatZapytanieList != null &&
                                settings.KonfZamowieniaPoleDodatZapytanieList.Any(x => !string.IsNullOrEmpty(x.Zapytanie)))
                        {
                            List<(int pole, string wartoscString)> polaDoPrzeslania = new List<(int pole, string wartoscString)>();

                            settings.KonfZamowieniaPoleDodatZapytanieList.ForEach(pole =>
                            {
                                string wartoscString = this.utworzZawartoscPolaDodatkowego(pole.Zapytanie, 
                                    string.IsNullOrEmpty(numerPelnyZamowienia) ? ro.TrN_NumerPelny : numerPelnyZamowienia);

                                if (wartoscString != null)
                                    polaDoPrzeslania.Add((pole.PoleId, wartoscString));
                            });

                            bool setOrderFieldsResult = setOrderFields(new OrderFields(order.order_id, polaDoPrzeslania));
                            if(!setOrderFieldsResult)
                            {
                                logger.Error("Nie udało się przesłać numeru utworzonego zamówienia z ERP do BL");
                                this.DodajWydarzenieBledu();
                            }
                                        
                        }
                    }
                    catch (Exception ex)
                    {
                        // The delete has its own try, so a failed delete is only logged and the
                        // original error is still reported and counted.
                        if (zapisanyNaglowekId.HasValue)
                        {
                            try { klientAPI.Dokumenty.UsunDokument(zapisanyNaglowekId, 6); }
                            catch (Exception exUsun) { logger.Error($"PobierzZamowienia - nie udało się usunąć nagłówka zamówienia erpId={zapisanyNaglowekId}. {exUsun.Message}"); }
                        }
                        string komunikatBledu = $"Wystąpił błąd podczas pobierania zamówienia id={order.order_id} {ex.Message}";
                        this.dodajKomunikatBleduDoTresciEmailZamowienia(order, komunikatEmail, komunikatBledu);
                        this.DodajWydarzenieBledu();
                        logger.Error(komunikatBledu + " " + ex.StackTrace);
                    }
                    finally
                    {
                        // Runs for every order, including those left through continue, so the bar
                        // advances once per order whatever the outcome.
                        progressBar.IncreaseBar();
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches failures outside the per-order loop, such as token validation or the
                // order queries. The orders processed before such a failure keep their documents.
                this.DodajWydarzenieBledu();
                ex.ErrorLog();
            }
            finally
            {
                // The report is sent only when email reporting is enabled and at least one message
                // was collected.
                if (Settings.GetInstance().RaportowanieEmaiImportZamowien && komunikatEmail.Length > 0)
                {
                    this.wyslijRaportEmail(komunikatEmail, "Raport z pobierania zamówień");
                }

                string komunikat = UtworzKomunikatWydarzen();
                progressBar.Text("Import zamówień - Zakończono. " + komunikat);
                progressBar.FillInBar();
                // klientAPI is disposed here, so the caller cannot reuse it after this method
                // returns. The status update that follows does not receive it.
                klientAPI.Dispose();

                if (Settings.GetInstance().StatusyPrzesylajPoPobraniuZamowien)
                {
                    int? orderId = null;
                    // The status update is called with a null orderId, in single-order mode as
                    // well.
                    this.AktualizujStatusyZamowien(orderId);
                }
            }
        }
    }
}
