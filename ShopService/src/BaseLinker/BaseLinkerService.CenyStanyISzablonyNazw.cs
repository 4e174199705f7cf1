/*
 * Sends ERP prices and stock levels to the shop's first inventory catalog in slices of 1000
 * products. It also reads that catalog's warehouses and price groups back as ERP model objects,
 * pages through orders, and builds names, codes, symbols and descriptions for ERP documents from
 * order fields through configurable templates. Both export methods follow the same path: reset the
 * event tally, validate the API token, take the first catalog, group ERP rows per product, send
 * slice by slice, and write sync-table rows only for products the shop confirmed. Logger,
 * ProgressBar, Settings and ModelsService are shared singletons.
 */
using Models;
using Models.Cena;
using Models.Magazyn;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Utilities;
using Utilities.ExtentionsMethods;

namespace ShopService.BaseLinker
{
	public partial class BaseLinkerService : ShopService, global::ShopService.Interfaces.IShopService
	{

		/// <summary>
		/// Aktualizacja cen w sklepie
		/// </summary>
		/// <param name="filtrKoduTowaru"> Filtr nazwy kodu towaru</param>
		/// <param name="filtrNazwyTowaru">Filtr nazwy towaru</param>
		public void AktualizujCeny(string filtrKoduTowaru = "", string filtrNazwyTowaru = "")
		{
			Logger logger = Logger.GetInstance();
			ProgressBar progressBar = ProgressBar.GetInstance();
			Settings settings = Settings.GetInstance();
			// Resets the event tally that UtworzKomunikatWydarzen reads in the finally block, so
			// the closing summary covers this run only.
			ResetujWydarzenia();
			logger.Info("AktualizujCeny - START");
			try
			{
				progressBar.ResetBar();
				// Token validation runs inside the try, so if it throws, the outer catch logs it
				// and the finally block still fills the progress bar.
				walidacjaTokenaApi();

				progressBar.Text("Eksport cen towarów - pobieranie katalogów.");
				var inventories = getInventories();

				// Without a catalog nothing can be sent. The return still passes through finally,
				// so the bar is completed and the summary is shown.
				if (inventories.Count == 0)
				{
					DodajWydarzenieBledu();
					logger.Info("AktualizujCeny - nie udało się pobrać listy katalogów.");
					return;
				}

				// Only the first catalog returned is used for the whole export.
				var inventory = inventories.First();
				var modelsService = ModelsService.GetInstance();
				progressBar.Text("Eksport cen towarów - pobieranie cen towarów w ERP.");
				var towaryCeny = modelsService.TwrCena.PobierzCenyTowarow(filtrKoduTowaru, filtrNazwyTowaru);

				// The ERP price loaders already convert between net and gross for the shop's price
				// type, so VAT is not added here. The prices are changed in place, so the sync
				// table later records the rounded value.
				towaryCeny.ForEach(x =>
				{
					//Zaokrąglanie ceny
					x.Wartosc = Math.Round(x.Wartosc, settings.CenyIloscMiejscPoPrzecinku);
				});
				logger.Trace("AktualizujCeny - przeliczenie cen.");
				//Słownika cen w postaci
				//{ Towar.TowId: {Id_Cennika_Sklep:Cena}, { Id_Cennika_Sklep:Cena}...}, { Towar.TowId: { Id_Cennika_Sklep:Cena}...}...}
				var towarIdList = towaryCeny
				  .Select(x => x.TowarShopId)
				  .Distinct().ToList();

				// Maps product shop id to (shop price group id to rounded value). Rows (7, group
				// 1, 10.00), (7, group 2, 12.50) and (9, group 1, 3.00) give {7:{1:10.00,
				// 2:12.50}, 9:{1:3.00}}. If one product has two rows with the same price group,
				// ToDictionary throws, and the outer catch ends the whole export before anything
				// is sent.
				var cenySlownik = new Dictionary<int, Dictionary<int, decimal>>();
				foreach (var towarShopId in towarIdList)
				{
					var cenyLista = towaryCeny
					  .Where(x => x.TowarShopId == towarShopId)
					  .ToDictionary(x => x.CenaShopId, y => y.Wartosc);
					cenySlownik.Add(towarShopId, cenyLista);
				}
				logger.Trace("AktualizujCeny - utworzono słownik cen do wysyłki");
				// The batch counts products (dictionary entries), not individual price rows, so
				// one request can carry more than 1000 prices.
				var batchSize = 1000;
				// Example: 2500 products gives Ceiling(2.5) = 3 steps. With 0 products the
				// division gives 0, which Max raises to 1.
				progressBar.Maximum(Math.Max(1, (int)Math.Ceiling((decimal)cenySlownik.Count / batchSize)));//dodano Math.Max(1, ... gdy mniejsze niż 1 to progress bar: "Value" „15” must be between minimum „0” ...
				var j = 0;
				// The loop stops only when a slice comes back empty. With 2500 products, passes j
				// = 0, 1 and 2 send 1000, 1000 and 500 entries, and j = 3 breaks. Each pass,
				// including the breaking one, runs the finally block that advances the bar.
				while (true)
				{
					progressBar.Text("Eksport cen towarów - aktualizacja cen.");
					try
					{
						// Each pass enumerates cenySlownik from the start and skips the 1000 * j
						// entries already handled.
						var towaryCeny2 = cenySlownik.Skip(batchSize * j).Take(batchSize).ToDictionary(pair => pair.Key, pair => pair.Value);

						var countAll = towaryCeny2.Count();

						if (countAll == 0)
						{
							break;
						}

						// The result is a nullable count of updated products. Null and zero are
						// both treated as a failure of the whole batch, so no sync rows are
						// written for it.
						var count = updateInventoryProductsPrices(inventory.inventory_id, towaryCeny2);

						if (count == null || count == 0)
						{
							DodajWydarzenieBledu();
							logger.Info($"Nie udało się zaktualizować cen towarów.");
						}
						else
						{
							logger.Info($"Zaktualizowano ceny {count.Value} z {countAll}.");

							// Sync rows are written only when the shop confirms every product in
							// the slice. With a partial count, no product of that slice is
							// recorded and one error event is added.
							if (count.Value == countAll)
							{
								var sendTowaryIdList = towaryCeny2.Select(x => x.Key).ToList();
								foreach (var towarShopId in sendTowaryIdList)
								{
									try
									{
										// Looks up the rows in towaryCeny, which holds the rounded
										// values, so each price group of the product writes its
										// own sync entry. One update event is counted per product,
										// not per price.
										var towaryShopBase = towaryCeny.Where(x => x.TowarShopId == towarShopId).ToList();
										towaryShopBase.ForEach(x => x.AktualizujTabeleSynchronizacji());
										DodajWydarzenieAktualizacji();
									}
									catch (Exception ex)
									{
										DodajWydarzenieBledu();
										logger.Info($"Wystąpił błąd podczas aktualizacji tabeli synchronizacji cen dla towaru shopId = {towarShopId} {ex.Message}");
									}
								}
							}
							else
							{
								DodajWydarzenieBledu();
								logger.Info($"Nie udało sie zaktualizować wszystkich cen przesłanych w paczce nr {j + 1}");
							}
						}

					}
					catch (Exception ex)
					{
						DodajWydarzenieBledu();
						logger.Info($"Wystąpił błąd podczas aktualizacji cen " + ex.Message);
					}
					finally
					{
						progressBar.IncreaseBar();
					}
					j++;
				}

			}
			catch (Exception ex)
			{
				DodajWydarzenieBledu();
				ex.ErrorLog();
			}
			finally
			{
				// Runs on every path, including the early return for a missing catalog and errors
				// caught above.
				var komunikat = UtworzKomunikatWydarzen();
				progressBar.Text("Eksport cen towarów - Zakończono. " + komunikat);
				progressBar.FillInBar();
			}
		}


		/// <summary>
		/// Aktualizacja stanów magazynowych w sklepie
		/// </summary>
		/// <param name="filtrKoduTowaru"> Filtr nazwy kodu towaru</param>
		/// <param name="filtrNazwyTowaru">Filtr nazwy towaru</param>
		public void AktualizujStanyMagazynowe(string filtrKoduTowaru = "", string filtrNazwyTowaru = "")
		{
			Logger logger = Logger.GetInstance();
			ProgressBar progressBar = ProgressBar.GetInstance();
			ResetujWydarzenia();
			logger.Info("AktualizujStanyMagazynowe - START");
			try
			{
				progressBar.ResetBar();
				walidacjaTokenaApi();
				
				progressBar.Text("Eksport stanów magazynowych - pobieranie katalogów.");
				var inventories = getInventories();

				if (inventories.Count == 0)
				{
					DodajWydarzenieBledu();
					logger.Info("AktualizujStanyMagazynowe - nie udało się pobrać listy katalogów.");
					return;
				}

				var inventory = inventories.First();

				progressBar.Text("Eksport stanów magazynowych - pobieranie stanów magazynowych.");
				var modelsService = ModelsService.GetInstance();

				var stanyMag = modelsService.TwrStanMag.PobierzStanyMagazynowe(filtrKoduTowaru, filtrNazwyTowaru);
				//Słownika stanów magazynowych w postaci
				//{ Towar.TowId: {Id_Magazynu_Sklep:Ilosc}, { Id_Magazynu_Sklep:Ilosc}...}, { Towar.TowId: { Id_Magazynu_Sklep:Ilosc}...}...}
				var towarIdList = stanyMag
				  .Select(x => x.TowarShopId)
				  .Distinct().ToList();

				// The inner key is the text "bl_" followed by the shop warehouse id, and the value
				// is the quantity. Rows (7, warehouse 3, 5) and (7, warehouse 4, 0) give
				// {7:{"bl_3":5, "bl_4":0}}. A duplicate warehouse for one product makes
				// ToDictionary throw, which reaches the outer catch.
				var stanySlownik = new Dictionary<int, Dictionary<string, decimal>>();
				foreach (var towarShopId in towarIdList)
				{
					var stanyMagLista = stanyMag
					  .Where(x => x.TowarShopId == towarShopId)
					  .ToDictionary(x => $"bl_{x.MagazynShopId}", y => y.StanMag);
					stanySlownik.Add(towarShopId, stanyMagLista);
				}

				logger.Trace($"AktualizujStanyMagazynowe - utworzono słownik stanów magazynowych do wysyłki ({stanySlownik.Count()})");

				var batchSize = 1000;
				progressBar.Maximum(Math.Max(1, (int)Math.Ceiling((decimal)stanySlownik.Count / batchSize)));//dodano Math.Max(1, ... gdy mniejsze niż 1 to progress bar: "Value" „15” must be between minimum „0” ...

				var j = 0;
				while (true)
				{
					progressBar.Text("Eksport stanów magazynowych - aktualizacja stanów magazynowych.");
					try
					{
						var stanyMag2 = stanySlownik.Skip(batchSize * j).Take(batchSize).ToDictionary(pair => pair.Key, pair => pair.Value);
						var countAll = stanyMag2.Count();

						if (countAll == 0)
						{
							break;
						}

						// The result carries the number of updated products in counter and
						// per-product messages in warnings.
						var updateResult = updateInventoryProductsStock(inventory.inventory_id, stanyMag2);
						// Collects the batch's failure line and warning lines so they can be
						// logged as one message at the end of the pass.
						StringBuilder komunikat = null;
						if (updateResult == null || updateResult.counter == 0)
						{
							komunikat = new StringBuilder();
							komunikat.AppendLine($"Nie udało się zaktualizować stanów magazynowych towarów przesłanych w paczce nr {j + 1}");
						}
						else if (updateResult.counter != countAll)
						{
							komunikat = new StringBuilder();
							komunikat.AppendLine($"Nie udało sie zaktualizować wszystkich stanów magazynowych przesłanych w paczce nr {j + 1}");
						}
						// komunikat is created above only when the count is zero or differs from
						// the batch size. Warnings that arrive with a full count create it here.
						if (updateResult != null && updateResult.warnings.Count > 0)
						{
							if (komunikat == null)
								komunikat = new StringBuilder();
							// Each warning adds its own error event, so the final summary counts
							// warnings individually.
							updateResult.warnings.Select(x => new { id = x.Key, error = x.Value }).ToList().ForEach(x =>
							{
								komunikat.AppendLine("  " + x.id.ToString() + "=>" + x.error);
								DodajWydarzenieBledu();
							});
						}
						// Unlike the price export, a partial success still records sync rows.
						// Products named in warnings are removed first, and the rest are marked.
						if (updateResult != null && updateResult.counter > 0)
						{
							logger.Info($"Zaktualizowano stany magazynowe dla towarów {updateResult.counter} z {countAll}.");

							if (updateResult.counter != countAll)
							{
								// Example: a slice of 1000 products where counter is 998 and
								// warnings name products 12 and 40. The slice shrinks to the 998
								// products without those keys.
								stanyMag2 = stanyMag2.Where(x => !updateResult.warnings.ContainsKey(x.Key)).ToDictionary(x => x.Key, y => y.Value);
							}

							var sendTowaryIdList = stanyMag2.Select(x => x.Key).ToList();
							foreach (var towarShopId in sendTowaryIdList)
							{
								try
								{
									// Rows are read from the full stanyMag list, so every
									// warehouse row of the product writes its sync entry.
									var twrStanyMagBase = stanyMag.Where(x => x.TowarShopId == towarShopId).ToList();
									twrStanyMagBase.ForEach(x => x.AktualizujTabeleSynchronizacji());
									DodajWydarzenieAktualizacji();
								}
								catch (Exception ex)
								{
									DodajWydarzenieBledu();
									logger.Info($"Wystąpił błąd podczas aktualizacji tabeli synchronizacji stanów magazynowych dla towaru shopId = {towarShopId} {ex.Message}");
								}
							}
						}
						if (komunikat != null)
							logger.Info(komunikat.ToString());

					}
					catch (Exception ex)
					{
						DodajWydarzenieBledu();
						logger.Info("Wystąpił błąd podczas aktualizacji stanów magazynowych " + ex.Message + " " + ex.StackTrace);
					}
					finally
					{
						progressBar.IncreaseBar();
					}
					j++;
				}

			}
			catch (Exception ex)
			{
				// Logs the error only; the finally block still builds the summary and fills the
				// bar.
				ex.ErrorLog();
			}
			finally
			{
				var komunikat = UtworzKomunikatWydarzen();
				progressBar.Text("Eksport stanów magazynowych - Zakończono. " + komunikat);
				progressBar.FillInBar();
			}
		}

		/// <summary>
		/// Reads the warehouses of the first catalog and turns each into a MagazynBase through
		/// UtworzObiektMagazyn, passing the shop name in both text arguments. It returns null when
		/// no catalog exists, and logs then rethrows any error, so callers must handle both
		/// outcomes.
		/// </summary>
		public List<MagazynBase> PobierzMagazyny()
		{
			var logger = Logger.GetInstance();
			logger.Info("PobierzMagazyny - START");
			try
			{
				walidacjaTokenaApi();
				var inventories = getInventories();

				if (inventories.Count == 0)
				{
					logger.Info("PobierzMagazyny - nie udało się pobrać listy katalogów.");
					return null;
				}

				var inventory = inventories.First();
				var response = getInventoryWarehouses(inventory.inventory_id);
				var magazyn = ModelsService.GetInstance().Magazyn;
				return response.Select(x => magazyn.UtworzObiektMagazyn(x.warehouse_id, x.name, x.name)).ToList();
			}
			catch (Exception ex)
			{
				ex.ErrorLog();
				throw;
			}
		}

		/// <summary>
		/// Reads the first catalog's price groups and maps each id, name and currency to a
		/// CenaBase. It returns null when there is no catalog and rethrows errors after logging
		/// them.
		/// </summary>
		public List<CenaBase> PobierzCeny()
		{
			var logger = Logger.GetInstance();
			logger.Info("PobierzCeny - START");
			try
			{
				walidacjaTokenaApi();
				var inventories = getInventories();

				if (inventories.Count == 0)
				{
					logger.Info("PobierzCeny - nie udało się pobrać listy katalogów.");
					return null;
				}

				var inventory = inventories.First();
				var response = getInventoryPriceGroups(inventory.inventory_id);
				var cena = ModelsService.GetInstance().Cena;

				return response.Select(x => cena.UtworzObiektCena(x.price_group_id, x.name, x.currency)).ToList();

			}
			catch (Exception ex)
			{
				ex.ErrorLog();
				throw;
			}
		}

		/// <summary>
		/// Gathers all orders for the request by moving data.date_from forward after each full
		/// page. The caller's request object is changed in place, so it ends with the last
		/// date_from used.
		/// </summary>
		private List<Order> pobierzZamowieniaZeSklepu(GetOrderRequestData data)
		{
			var listaZamowien = new List<Order>();

			while (true)
			{
				//Pobieranie zamówień z żadanego statusu
				var response = getOrders(data);

				listaZamowien.AddRange(response);

				// A response with fewer than 100 orders ends paging. An empty response also ends
				// it before Max is reached, since Max would throw on an empty list.
				if (response.Count < 100)
				{
					break;
				}

				// Example: a page whose latest date_add is 1700 makes the next request start from
				// 1701.
				data.date_from = response.Max(x => x.date_add) + 1;
			}

			Logger.GetInstance().Info($"PobierzZamowienia - pobrano {listaZamowien.Count} zamówień dla statusu Id {data.status_id}");

			return listaZamowien;
		}

		#region Tworzenie nazwy na podstawie ustawień

		/// <summary>
		/// Each template builder collects order fields in a dictionary keyed by placeholder names
		/// and passes it to the matching template from Settings. This one uses the invoice data to
		/// name the buyer.
		/// </summary>
		private string utworzNazwePodmiotu(Order order)
		{
			var data = new Dictionary<string, object>();
			data.Add("ImieNazwisko", order.invoice_fullname);
			data.Add("Firma", order.invoice_company);
			data.Add("NIP", order.invoice_nip);
			data.Add("Kraj", order.invoice_country_code);
			data.Add("IdZamowienia", order.order_id.ToString());

			var settings = Settings.GetInstance();

			return settings.KontrahenciTworzenieNazwyPodmiotu.UtworzKodNazwe(data, TworzeniePodmiotNazwaZapytanie);
		}

		/// <summary>
		/// The recipient name comes from the delivery address and the recipient template. NIP is
		/// not available here, so a template that refers to it gets no value from this dictionary.
		/// </summary>
		private string utworzNazweOdbiorcy(Order order)
		{
			var data = new Dictionary<string, object>();
			data.Add("ImieNazwisko", order.delivery_fullname);
			data.Add("Firma", order.delivery_company);
			data.Add("Kraj", order.delivery_country_code);
			data.Add("IdZamówienia", order.order_id.ToString());

			var settings = Settings.GetInstance();

			return settings.KontrahenciTworzenieNazwyOdbiorcy.UtworzKodNazwe(data, TworzenieOdbiorcaNazwaZapytanie);
		}

		/// <summary>
		/// Receives the same invoice fields as utworzNazwePodmiotu but goes through the
		/// contractor-code template and its own query.
		/// </summary>
		private string utworzKodKontrahenta(Order order)
		{
			var data = new Dictionary<string, object>();
			data.Add("ImieNazwisko", order.invoice_fullname);
			data.Add("Firma", order.invoice_company);
			data.Add("NIP", order.invoice_nip);
			data.Add("Kraj", order.invoice_country_code);
			data.Add("IdZamowienia", order.order_id.ToString());

			var settings = Settings.GetInstance();

			return settings.KontrahenciTworzenieKoduKontrahenta.UtworzKodNazwe(data, TworzenieKntKodZapytanie);
		}

		/// <summary>
		/// Payment and delivery methods feed the payment-form name template.
		/// </summary>
		private string utworzNazweFormyPlatnosci(Order order)
		{
			var data = new Dictionary<string, object>();
			data.Add("SposobPlatnosci", order.payment_method);
			data.Add("SposobWysylki", order.delivery_method);



			var settings = Settings.GetInstance();

			return settings.ZamowieniaTworzenieNazwyFormyPlatnosci.UtworzKodNazwe(data, TworzenieFormaPlatnosciNazwaZapytanie);

		}

		/// <summary>
		/// The delivery service code combines the delivery method with the invoice country, not the
		/// delivery country.
		/// </summary>
		private string utworzKodUslugiDostawy(Order order)
		{
			var data = new Dictionary<string, object>();
			data.Add("SposobWysylki", order.delivery_method);
			data.Add("Kraj", order.invoice_country_code);

			var settings = Settings.GetInstance();

			return settings.ZamowieniaTworzenieKoduUslugiDostawy.UtworzKodNazwe(data, TworzenieUslugaDostawyKodZapytanie);
		}

		/// <summary>
		/// The symbol chosen from settings by NIP is the default. A configured template with a
		/// non-empty Zapytanie replaces it and sees only the delivery country and the order source.
		/// </summary>
		private string utworzSymbolDokumentu(Order order)
		{
			var symbol = SymbolDokumentuNaPodstawieUstawien(order.invoice_nip);
			var settings = Settings.GetInstance();

			if (settings.SymboleTworzenieSymboluZamowienia != null && !String.IsNullOrEmpty(settings.SymboleTworzenieSymboluZamowienia.Zapytanie))
			{
				var data = new Dictionary<string, object>();
				data.Add("KodKraju", order.delivery_country_code);
				data.Add("Marketplace", order.order_source); 
				symbol = settings.SymboleTworzenieSymboluZamowienia.UtworzKodNazwe(data);
			}

			return symbol;
		}

		/// <summary>
		/// Works like utworzSymbolDokumentu: the series chosen by NIP is kept unless a series
		/// template with a non-empty Zapytanie is configured.
		/// </summary>
		private string utworzSerieDokumentu(Order order)
		{
			var seria = SeriaDokumentuNaPodstawieUstawien(order.invoice_nip);
			var settings = Settings.GetInstance();

			if (settings.SerieTworzenieSeriiZamowienia != null && !String.IsNullOrEmpty(settings.SerieTworzenieSeriiZamowienia.Zapytanie))
			{
				var data = new Dictionary<string, object>();
				data.Add("KodKraju", order.delivery_country_code);
				data.Add("Marketplace", order.order_source);
				seria = settings.SerieTworzenieSeriiZamowienia.UtworzKodNazwe(data);
			}

			return seria;
		}

		/// <summary>
		/// A configured template takes precedence. Without one, each enabled flag appends its field
		/// with a leading space, and Trim removes the outer spaces. With only the email and phone
		/// flags on, " mail phone" becomes "mail phone". An empty or null field still adds its
		/// space, which can leave double spaces inside the text.
		/// </summary>
		private string utworzOpisZamowienia(Order order)
		{
			var settings = Settings.GetInstance();

			var opis = "";

			if (settings.ZamowieniaTworzenieOpisuZamowienia != null && !String.IsNullOrEmpty(settings.ZamowieniaTworzenieOpisuZamowienia.Zapytanie))
			{
				var data = new Dictionary<string, object>();
				data.Add("UwSprzedawcy", order.admin_comments);
				data.Add("UwZamawiajacego", order.user_comments);
				data.Add("IdZamówieniaBL", order.order_id.ToString());
				data.Add("IdZamówieniaSklep", order.shop_order_id);
				data.Add("SposobWysylki", order.delivery_method);
				data.Add("SposobPlatnosci", order.payment_method);
				data.Add("NrListuPrzew", order.delivery_package_nr);
				data.Add("Login", order.user_login);				
				data.Add("EmailZam", order.email);
				data.Add("TelZam", order.phone);
				data.Add("ZrodloZam", order.order_source);

				opis = settings.ZamowieniaTworzenieOpisuZamowienia.UtworzKodNazwe(data);
			}
			else
			{
				if (settings.ZamowieniaUwagiNaOpis)
					opis += " " + order.admin_comments;

				if (settings.ZamowieniaNrListPrzewozowegoNaOpis)
					opis += " " + order.delivery_package_nr;

				if (settings.ZamowieniaLoginZamNaOpis)
					opis += " " + order.user_login;

				if (settings.ZamowieniaEmailZamNaOpis)
					opis += " " + order.email;

				if (settings.ZamowieniaTelefonZamNaOpis)
					opis += " " + order.phone;
				if (settings.ZamowieniaZrodloZamNaOpis)
					opis += " " + order.order_source;

				if (settings.ZamowieniaNrZamowieniaNaOpis)
					opis += $" {order.order_id}";


			}

			return opis.Trim();
		}

		/// <summary>
		/// Returns an empty string when no template is configured. The oss flag goes into the
		/// template data as a bool, not as text.
		/// </summary>
		private string utworzKntKodNaZamowieniu(Order order, bool oss)
		{
			var settings = Settings.GetInstance();
			var kod = "";

			if (settings.KontrahenciKodKntNaZamowieniu != null && !String.IsNullOrEmpty(settings.KontrahenciKodKntNaZamowieniu.Zapytanie))
			{
				var data = new Dictionary<string, object>();
				data.Add("NIP", order.invoice_nip);
				data.Add("KodKraju", order.invoice_country_code);
				data.Add("OSS", oss);
				data.Add("SposobPlatnosci", order.payment_method);
				kod = settings.KontrahenciKodKntNaZamowieniu.UtworzKodNazwe(data);
			}

			return kod.Trim();
		}

		/// <summary>
		/// Builds the text of an extra field from a per-field template whose only input is the ERP
		/// order number. An empty or null query gives null rather than an empty string.
		/// </summary>
		private string utworzZawartoscPolaDodatkowego(string poleZapytanie, string nrZamErp)
		{
			var settings = Settings.GetInstance();
			String zawartoscPola = null;
			if (!String.IsNullOrEmpty(poleZapytanie))
			{
				var data = new Dictionary<string, object>();
				data.Add("NrZamERP", nrZamErp);
				var tworzenieKoduNazwy = new TworzenieKoduNazwy() { Zapytanie = poleZapytanie };
				
				zawartoscPola = tworzenieKoduNazwy.UtworzKodNazwe(data);
			}

			return zawartoscPola;
		}

		/// <summary>
		/// Starts from the raw query text, so an empty query returns it as is. If template
		/// evaluation throws, the exception is swallowed and the unevaluated query becomes the
		/// attribute value.
		/// </summary>
		private string utworzZawartoscAtrybutu(string wartoscAtrybutuZapytanie , Order order, string paymentId)
		{
			var settings = Settings.GetInstance();
			var result = wartoscAtrybutuZapytanie;

			if (!String.IsNullOrEmpty(wartoscAtrybutuZapytanie))
			{
				var data = new Dictionary<string, object>();
				data.Add("Login", order.user_login);
				data.Add("ZrodloZamowienia", order.order_source);
				data.Add("IdPlatnosci", paymentId);
				var tworzenieKoduNazwy = new TworzenieKoduNazwy() { Zapytanie = wartoscAtrybutuZapytanie };
				try
				{
					result = tworzenieKoduNazwy.UtworzKodNazwe(data);
				}catch { }

			}

			return result;
		}

		#endregion

	}
}
