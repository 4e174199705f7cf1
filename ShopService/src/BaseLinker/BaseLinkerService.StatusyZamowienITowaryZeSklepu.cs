/*
 * Synchronises a shop with the ERP in both directions: order statuses worked out from ERP data are
 * sent to the shop, and shop products are read to create or update ERP goods.
 * AktualizujStatusyZamowien makes two passes over one order list. The first pass builds each
 * order's StatusyList from the supplier order and the linked ERP documents. The second pass sends
 * only the orders whose last status differs from the stored shop status, then records the sync.
 * Event counters reset by ResetujWydarzenia and raised by the DodajWydarzenie calls feed the final
 * progress text. The product helpers page through the shop inventory, fetch product data in
 * batches of 1000 ids, and write one ERP good per call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using ApiKlient;
using ApiBuilder.Results;
using ApiBuilder.Builders;
using Models;
using Models.Dokument;
using Models.Producent;
using Models.Towar;
using Models.Zamowienie;
using Utilities;
using Models.Enums;
using ApiNORBEZA.Slowniki;
using Models.StawkaVat;
using Utilities.ExtentionsMethods;

namespace ShopService.BaseLinker
{
	public partial class BaseLinkerService : ShopService, Interfaces.IShopService
	{
		#region Common

		/// <summary>
		/// Sends the report through the EmailClient singleton. A false result is only logged, and
		/// any exception is logged and swallowed, so the caller never learns that a send failed.
		/// </summary>
		private void wyslijRaportEmail( StringBuilder tresc, string tytul )
		{
			try
			{
				var emailClient = EmailService.EmailClient.GetInstance();
				var result      = emailClient.EmailService.WyslijWiadomosc( tytul , tresc.ToString() );

				if( result )
					Logger.GetInstance().Info( "Wysłano raport email." );
				else
					Logger.GetInstance().Error( "Nie udało się wysłać raportu email." );
			}
			catch( Exception ex )
			{
				ex.ErrorLog();
			}
		}

		#endregion Common

		#region Statusy zamówień

		/// <summary>
		/// Errors on single orders are counted and logged without stopping the run. An exception
		/// outside the two loops ends the run, but the finally block still builds the event summary
		/// and fills the bar.
		/// </summary>
		public void AktualizujStatusyZamowien( int? zamowienieId = null )
		{
			var logger = Logger.GetInstance();
			var progressBar = ProgressBar.GetInstance();

			// Clears the event counters so the summary built in the finally block covers only this
			// run.
			ResetujWydarzenia();
			logger.Info( "AktualizujStatusyZamowien - START" );
			try
			{
				progressBar.ResetBar();

				// Runs before any ERP or shop work. An exception here goes to the outer catch and
				// skips both passes.
				walidacjaTokenaApi();

				var settings = Models.Settings.GetInstance();
				var service = ModelsService.GetInstance();

				// Null means no lower date bound, which is the Wszystkie setting. Otherwise the
				// window counts back from now: Dzisiejsze takes 1 day, Tygodniowe 7 days,
				// Miesieczne one calendar month, and OstatnieX the configured count, so 10 gives
				// now minus 10 days. Any other value leaves dataOd at the current time.
				DateTime? dataOd = null;
				//Określenie z którego dnia pobierają się zamówienia do aktualizacji statusów
				if( settings.StatusyAktualizacjaDatyZamowienia != (int)DatyAktualizacjiStatusowZamowien.Wszystkie )
				{
					dataOd = DateTime.Now;
					if( settings.StatusyAktualizacjaDatyZamowienia == (int)DatyAktualizacjiStatusowZamowien.Dzisiejsze )
						dataOd = dataOd.Value.AddDays( -1 );
					else if( settings.StatusyAktualizacjaDatyZamowienia == (int)DatyAktualizacjiStatusowZamowien.Tygodniowe )
						dataOd = dataOd.Value.AddDays( -7 );
					else if( settings.StatusyAktualizacjaDatyZamowienia == (int)DatyAktualizacjiStatusowZamowien.Miesieczne )
						dataOd = dataOd.Value.AddMonths( -1 );
					else if( settings.StatusyAktualizacjaDatyZamowienia == (int)DatyAktualizacjiStatusowZamowien.OstatnieX )
						dataOd = dataOd.Value.AddDays( -settings.StatusyAktualizacjaZOstatnichXDni );
				}

				//Pobranie zamówień, które mają być aktualizowane (Models.Config.ini -> StatusyAktualizacjia...)
				progressBar.Text( "Aktualizacja statusów zamówień - pobieranie zamówień do aktualizacji statusów." );
				var zamowieniaList = service.Zamowienie.PobierzZamowieniaDoAktualizacjiStatusow( dataOd );

				// The full date-filtered list is fetched first and only then narrowed.
				// zamowienieId is compared with ShopId, the shop order id, not with ErpId.
				if( zamowienieId != null  ) 
                {
					zamowieniaList = zamowieniaList.Where( x => x.ShopId == zamowienieId ).ToList();
				}


				// Math.Max keeps the maximum at least 1, so an empty list still gives the bar a
				// valid range.
				progressBar.Maximum( Math.Max( 1, zamowieniaList.Count ) );

				//Uzupełnienie wymaganych informacji dla zamówień potrzebnych do wyznaczenia statusów
				progressBar.Text( "Aktualizacja statusów zamówień - wyznaczanie aktualnych statutów zamówień." );
				foreach( var z in zamowieniaList )
				{
					try
					{
						// Both stay null when all their settings are Brak. The status checks below
						// read zamowienieDostawca only behind those same settings, and
						// dokumentyPowiazane is later replaced by an empty list.
						ZamowienieBase zamowienieDostawca = null;
						List<DokumentBase> dokumentyPowiazane = null;

						//Pobranie informacji ze zamówienia dostawcy
						if( settings.StatusyPotwierdzenieZamowienia != (int)StatusyZamowienia.Brak || settings.StatusyNadanieNrPrzewozowego != (int)StatusyZamowienia.Brak || settings.StatusyAnulowanieZamowienia != (int)StatusyZamowienia.Brak )
						{
							// The supplier order is read only when a confirmation, waybill or
							// cancellation status is configured.
							zamowienieDostawca = service.Zamowienie.PobierzDaneZamowieniaErp( z.ErpId );
							if( zamowienieDostawca == null )
							{
								DodajWydarzenieBledu();
								logger.Error( $"AktualizujStatusyZamowien - nie udało się pobrać zamówienia erpId = {z.ErpId}" );
								// Only this order is skipped: the finally block still increases
								// the bar, and later orders and the shop update loop still run.
								continue;
							}
						}

						//Pobranie dokumentów powiązanych z zamówieniem sprzedażowym
						var typyPowiazanDok = new List<int>();
						// FS is requested for either sales-document status, and FA is added only
						// when the configured document kind is Faktura.
						if( settings.StatusyUtworzenieDokSprzedazy != (int)StatusyZamowienia.Brak || settings.StatusyPotwierdzenieDokSprzedazay != (int)StatusyZamowienia.Brak )
						{
							typyPowiazanDok.Add( (int)TypyDokumentowRozwiazan.FS );
							if( settings.KonfZamowieniaTypTworzonegoDok == TypTworzonegoDokEnum.Faktura )
								typyPowiazanDok.Add( (int)TypyDokumentowRozwiazan.FA );
						}
						if( settings.StatusyUtworzenieWz != (int)StatusyZamowienia.Brak || settings.StatusyZatwierdzenieWz != (int)StatusyZamowienia.Brak )
						{
							typyPowiazanDok.Add( (int)TypyDokumentowRozwiazan.WZ );
						}
						if( settings.StatusyUtworzenieRw != (int)StatusyZamowienia.Brak || settings.StatusyUtworzenieRw != (int)StatusyZamowienia.Brak )
						{
							typyPowiazanDok.Add( (int)TypyDokumentowRozwiazan.RW );
						}

						// When no document type is requested, no ERP call is made.
						if( typyPowiazanDok.Count > 0 )
						{
							// The sales document type passed to the ERP follows the configured
							// document kind, with Optima's codes: FA 302, PA 305, RO 308.
							var dokSellTyp = 0;
							if( settings.KonfZamowieniaTypTworzonegoDok == TypTworzonegoDokEnum.Faktura )
								dokSellTyp = 302;
							else if( settings.KonfZamowieniaTypTworzonegoDok == TypTworzonegoDokEnum.Paragon )
								dokSellTyp = 305;
							else if( settings.KonfZamowieniaTypTworzonegoDok == TypTworzonegoDokEnum.RO )
								dokSellTyp = 308;

							dokumentyPowiazane = service.Dokument.PobierzDokumentyErpPowiazane( z.ErpId, dokSellTyp, typyPowiazanDok );
						}
						// Turns a null into an empty list so the Count checks below need no null
						// test.
						if( dokumentyPowiazane == null )
							dokumentyPowiazane = new List<DokumentBase>();

						//Wyznaczenie statusu zamówienia
						if( settings.StatusyPoPobraniu != (int)StatusyZamowienia.Brak )
							z.StatusyList.Add( settings.StatusyPoPobraniu );
						// Statuses are appended in a fixed order: after download, order confirmed,
						// RW, sales document created, sales document confirmed, WZ created, WZ
						// approved, waybill, cancelled. Only the last one is sent, so a later
						// stage wins. For example, an order with an approved WZ and a waybill
						// number ends on StatusyNadanieNrPrzewozowego. Reordering these blocks
						// changes which status the shop receives.
						if( settings.StatusyPotwierdzenieZamowienia != (int)StatusyZamowienia.Brak && zamowienieDostawca.Potwierdzone )
						{
							z.StatusyList.Add( settings.StatusyPotwierdzenieZamowienia );
						}
						if( settings.StatusyUtworzenieRw != (int)StatusyZamowienia.Brak && dokumentyPowiazane.Count( x => x.DokTyp == (int)TypyDokumentowRozwiazan.RW ) > 0 )
						{
							z.StatusyList.Add( settings.StatusyUtworzenieRw );
						}
						if( settings.StatusyUtworzenieDokSprzedazy != (int)StatusyZamowienia.Brak && dokumentyPowiazane.Count( x => x.DokTyp == (int)TypyDokumentowRozwiazan.FS || x.DokTyp == (int)TypyDokumentowRozwiazan.FA ) > 0 )
						{
							z.StatusyList.Add( settings.StatusyUtworzenieDokSprzedazy );
						}
						// Counts FS or FA documents whose Potwierdzony is true; a null
						// Potwierdzony does not count.
						if( settings.StatusyPotwierdzenieDokSprzedazay != (int)StatusyZamowienia.Brak && dokumentyPowiazane.Count( x => ( x.DokTyp == (int)TypyDokumentowRozwiazan.FS && x.Potwierdzony == true ) || ( x.DokTyp == (int)TypyDokumentowRozwiazan.FA && x.Potwierdzony == true ) ) > 0 )
						{
							z.StatusyList.Add( settings.StatusyPotwierdzenieDokSprzedazay );
						}
						if( settings.StatusyUtworzenieWz != (int)StatusyZamowienia.Brak && dokumentyPowiazane.Count( x => x.DokTyp == (int)TypyDokumentowRozwiazan.WZ ) > 0 )
						{
							z.StatusyList.Add( settings.StatusyUtworzenieWz );
						}
						if( settings.StatusyZatwierdzenieWz != (int)StatusyZamowienia.Brak && dokumentyPowiazane.Count( x => x.DokTyp == (int)TypyDokumentowRozwiazan.WZ && x.Potwierdzony == true ) > 0 )
						{
							z.StatusyList.Add( settings.StatusyZatwierdzenieWz );
						}
						// Any non-empty waybill number is enough to add this status.
						if( settings.StatusyNadanieNrPrzewozowego != (int)StatusyZamowienia.Brak && !String.IsNullOrEmpty( zamowienieDostawca.NrListuPrzewozowego ) )
						{
							z.StatusyList.Add( settings.StatusyNadanieNrPrzewozowego );
						}
						if( settings.StatusyAnulowanieZamowienia != (int)StatusyZamowienia.Brak && zamowienieDostawca.Anulowane )
						{
							z.StatusyList.Add( settings.StatusyAnulowanieZamowienia );
						}
					}
					catch( Exception ex )
					{
						// The order keeps the statuses added before the exception, so it can still
						// be sent in the second pass.
						DodajWydarzenieBledu();
						logger.Error( $"AktualizujStatusyZamowien - błąd wyznaczania statusu zamówienia {z.FaErpNumer}. {ex.StackTrace}" );
					}
					finally
					{
						progressBar.IncreaseBar();
					}
				}

				// Keeps only orders that have at least one status and whose last status differs
				// from ShopStatusId, so unchanged orders cause no shop call. For example, [1, 5]
				// with ShopStatusId 5 is dropped, while with ShopStatusId 3 it is kept and 5 is
				// sent.
				zamowieniaList = zamowieniaList.Where( x => x.StatusyList != null && x.StatusyList.Count() > 0 && !( x.StatusyList.Last() == x.ShopStatusId ) ).ToList();

				logger.Trace( "AktualizujStatusyZamowien - utworzono listy statusów dla pobranych zamówień" );


				//Aktualizacja zamówień w sklepie
				progressBar.ResetBar();
				progressBar.Maximum( Math.Max( 1, zamowieniaList.Count ) );
				progressBar.Text( "Aktualizacja statusów zamówień - aktualizacja statusów w sklepie." );
				logger.Info( $"AktualizujStatusyZamowien - aktualizacja statusów w sklepie ({( zamowieniaList == null ? 0 : zamowieniaList.Count )})." );
				foreach( var z in zamowieniaList )
				{
					try
					{
						// ShopStatusId is set before the call. If the call fails, the object
						// already holds the new value but the sync table is not written.
						z.ShopStatusId = z.StatusyList.Last();

						// A null ShopId throws here, and the catch below counts it as an error.
						bool result = setOrderStatus( z.ShopId.Value, z.ShopStatusId );
						if( result == false )
						{
							DodajWydarzenieBledu();
							logger.Info( $"AktualizujStatusyZamowien - nie udało się zaktualizować statusu zamówienia ShopId={z.ShopId}" );
							continue;
						}
						// The sync table is written only after the shop has accepted the status.
						z.AktualizujTabeleSynchronizacji();
						logger.Info( $"AktualizujStatusyZamowien - zaktualizowano status zamówienia ShopId={z.ShopId} na {z.ShopStatusId}" );
						DodajWydarzenieAktualizacji();
					}
					catch( Exception ex )
					{
						DodajWydarzenieBledu();
						logger.Error( $"AktualizujStatusyZamowien - wystąpił błąd podczas aktualizacji statusu zamówienia ShopId={z.ShopId}" );
					}
					finally
					{
						progressBar.IncreaseBar();
					}
				}

			}
			catch( Exception ex )
			{
				DodajWydarzenieBledu();
				ex.ErrorLog();
			}
			finally
			{
				// Built in the finally block, so the bar shows the counts even after the outer
				// catch has run.
				string wydarzenia = this.UtworzKomunikatWydarzen();

				progressBar.Text( $"Aktualizacja statusów zamówień - Zakończono. {wydarzenia}" );
				progressBar.FillInBar();
			}
		}

		/// <summary>
		/// Maps each shop status to a StatusZamowienia by id and name. Unlike the other methods
		/// here, it logs and then rethrows, so callers must handle failures.
		/// </summary>
		public List<StatusZamowienia> PobierzStatusyZamowienia()
		{
			var logger = Logger.GetInstance();
			logger.Info( "PobierzStatusyZamowienia - START" );
			try
			{
				walidacjaTokenaApi();

				List<Status> statusList = getOrderStatusList();
				return statusList.Select( x => new StatusZamowienia( x.id, x.name ) ).ToList();
			}
			catch( Exception ex )
			{
				ex.ErrorLog();
				throw;
			}
		}
		#endregion Statusy zamówień

		#region Towary
		/// <summary>
		/// Returns the ERP good id, or 0 when the save gave no id or any step threw. A null
		/// towarBase means create. Otherwise the existing good is modified, and each field is
		/// written only when its PobTowarow setting allows updates. klientAPI is disposed in the
		/// finally block on every path, so the caller cannot reuse it.
		/// </summary>
		private int utworzAktualizujTowarWErpNaBazieDanychZeSklepu( KlientAPI klientAPI, TowarBase towarBase, Product produktShop, List<Models.Cena.CenaSparowana> sparowaneCenyList, List<StawkaVatBase> sparowaneStawkiVat, List<Manufacturer> producenciShop )
		{
			// VAT percent used for Optima when the shop rate has no paired ERP rate.
			int defaultVatValue = 23;
			var settings = Models.Settings.GetInstance();
			var service = ModelsService.GetInstance();

			try
			{
				//Pobranie/utworzenie/aktualizacja/producenta dla towaru
				int producentErpId = -1;

				// Runs only for Optima, with a positive shop manufacturer id, a supplied
				// manufacturer list, and either a new good or PobTowarowProducent. The producer is
				// looked up through the sync table by shop id first, then by the same name in the
				// ERP; if both fail, a new producer is created.
				if( produktShop.manufacturer_id.HasValue && produktShop.manufacturer_id.Value > 0 && ( towarBase == null || settings.PobTowarowProducent ) && producenciShop != null && settings.ErpTyp == Utilities.ErpTypEnum.Optima )
				{
					producentErpId = service.Producent.PobierzProducentErpIdNaPodstawieShopId( produktShop.manufacturer_id.Value );
					var producentShop = producenciShop.FirstOrDefault( x => x.manufacturer_id == produktShop.manufacturer_id.Value );
					// A manufacturer id missing from the supplied list throws, so the good is
					// neither saved nor linked and 0 is returned.
					if( producentShop == null )
						throw new Exception( $"Dla towaru nie znaleziono producenta o id {produktShop.manufacturer_id.Value} na liście pobranej z BL." );

					if( producentErpId <= 0 )
					{
						// pobranie ID producenta o takiej samej nazwie
						int? prd_PrdId = service.Producent.PobierzIdProducentaNaPodstawieNazwy( producentShop.name );
						// A name match is saved to the sync table so later calls find it in the
						// first lookup.
						if( prd_PrdId != null )
						{
							producentErpId = prd_PrdId.Value;
							service.Producent.AktualizujTabeleSynchronizacjiProducenta( producentErpId, produktShop.manufacturer_id.Value );
						}
					}

					if( producentErpId <= 0 )
					{
						// pobranie z ERP producenta o takim samym kodzie, a jak nie znaleziono to tworzymy żeby nie było duplikatów
						string kodProducenta = "";
						// The code base is the manufacturer name cut to at most 37 characters.
						if( producentShop.name.Length > 37 )
							kodProducenta = producentShop.name.Substring( 0, 37 );
						else
							kodProducenta = producentShop.name;
						List<ProducentBase> producenciErp = service.Producent.PobierzListeProducentowErpNaPodstawieKodu( kodProducenta );
						if( producenciErp != null && producenciErp.Count > 0 )
						{
							// The suffix after the base is read from each matching ERP code, and
							// the new code takes the highest plus one. Codes ABC, ABC2 and ABC7
							// give 0, 2 and 7, so the new code is ABC8. Suffixes that are not
							// numbers count as 0.
							int ostatniNumerProducenta = producenciErp.Select( x => x.Kod.Substring( kodProducenta.Length ) ).Select( x => { if( int.TryParse( x, out int number ) ) { return number; } else { return 0; } } ).Max();
							kodProducenta += ( ostatniNumerProducenta + 1 ).ToString();
						}

						//dodanie producenta, którego nie ma
						var producent = klientAPI.Producent.UtworzNowegoProducenta();
						producent.Kod( kodProducenta ).Nazwa( producentShop.name );
						ProducentResult producentResult = producent.Zapisz();
						// A failed creation throws, which the method's catch turns into a return
						// of 0.
						if( producentResult == null || producentResult.Prd_PrdId <= 0 )
							throw new Exception( "Nie udało się utworzyć w ERP producenta." );
						//dodanie powiązania producenta shop/erp
						producentErpId = producentResult.Prd_PrdId;
						service.Producent.AktualizujTabeleSynchronizacjiProducenta( producentErpId, produktShop.manufacturer_id.Value );
					}
				}


				//Utworzenie towaru
				BaseTowarBuilder towarBuilder;
				// Create or modify is decided only by whether a synced good was passed in.
				if( towarBase == null )
					towarBuilder = klientAPI.Towar.DodajNowyTowar();
				else
					towarBuilder = klientAPI.Towar.ModyfikujTowar( towarBase.ErpId );

				if( towarBase == null || settings.PobTowarowKod ) towarBuilder.Kod( produktShop.sku );
				if( ( towarBase == null || settings.PobTowarowNazwa ) && produktShop.text_fields.ContainsKey( "name" ) ) towarBuilder.Nazwa( (string)produktShop.text_fields[ "name" ] );
				if( towarBase == null || settings.PobTowarowEan ) towarBuilder.EAN( produktShop.ean );
				if( ( towarBase == null || settings.PobTowarowOpis ) && produktShop.text_fields.ContainsKey( "description" ) ) towarBuilder.Opis( (string)produktShop.text_fields[ "description" ] );
				if( towarBase == null || settings.PobTowarowAktualizujDomyslnaJm ) towarBuilder.Jm( settings.PobTowarowDomyslnaJm );
				if( ( towarBase == null || settings.PobTowarowAktualizujDomyslnyTyp ) )
				{
					// A configured Towar type is replaced by TowarOpakowanie; any other type is
					// used as configured.
					TwrTyp twrTyp = settings.PobTowarowDomyslnyTyp == (int)TwrTyp.Towar ? TwrTyp.TowarOpakowanie : (TwrTyp)settings.PobTowarowDomyslnyTyp;	//Jak przychodzi towar to nie może podpiąć mu magazynu
					towarBuilder.Typ( twrTyp );
				}
				if( towarBase == null || settings.PobTowarowAktualizujDomyslnaCene ) towarBuilder.CenaDomyslna( settings.PobTowarowDomyslnaCena );
				if( ( towarBase == null || settings.PobTowarowStawkaVat ) && produktShop.tax_rate != null )
				{
					// The shop tax_rate is matched against ShopStawkaWartosc of the paired rates.
					var stawkaVat = sparowaneStawkiVat.FirstOrDefault( x => x.ShopStawkaWartosc == produktShop.tax_rate );

					// In Optima an unmatched shop VAT rate falls back to 23% with the
					// Opodatkowana flag.
					if( settings.ErpTyp == Utilities.ErpTypEnum.Optima && stawkaVat == null )
						stawkaVat = new StawkaVatOptima() { ErpStawkaWartosc = defaultVatValue, ErpStawkaFlaga = (int)StawkaVatOptima.FlagaStawki.Opodatkowana };


					if( stawkaVat != null )
					{
						// Optima always passes the value and flag. Other ERP types pass the rate
						// name for a new good and the value with flag for an existing one.
						if( settings.ErpTyp == Utilities.ErpTypEnum.Optima )
							towarBuilder.StawkaVat( stawkaVat.ErpStawkaWartosc.Value, true, true, stawkaVat.ErpStawkaFlaga.Value );
						else
						{
							if( towarBase == null )
								towarBuilder.StawkaVat( stawkaVat.ErpStawkaNazwa );
							else
								towarBuilder.StawkaVat( stawkaVat.ErpStawkaWartosc.Value, true, true, stawkaVat.ErpStawkaFlaga.Value );
						}
					}
				}
				// producentErpId is still -1 here when the manufacturer block above did not run,
				// for example when there is no manufacturer list; the producer is then left as it is.
				if( ( towarBase == null || settings.PobTowarowProducent ) && produktShop.manufacturer_id.HasValue && producentErpId > 0 && settings.ErpTyp == Utilities.ErpTypEnum.Optima )
				{
					towarBuilder.Producent( producentErpId );
				}
				// The shop category is turned into an ERP group id by a sync lookup, and that id
				// goes to the builder as returned.
				if( produktShop.category_id.HasValue && ( towarBase == null || settings.PobTowarowTwrGrupa ) )
				{
					int twr_TwgId = service.TwrGrupa.PobierzTwrGrupaErpIdNaPodstawieShopId( produktShop.category_id.Value );
					towarBuilder.Grupa( twr_TwgId );
				}
				// Each paired price present in the shop product is scaled by Przelicznik as a
				// percentage, so 200.00 with Przelicznik 50 gives 100.00. Prices the shop product
				// lacks are skipped. For Optima these go into the same save as the other fields.
				if( sparowaneCenyList != null && ( towarBase == null || settings.PobTowarowCeny ) && settings.ErpTyp == Utilities.ErpTypEnum.Optima )
				{
					//Uzupełnienie cen
					foreach( var sparowanaCena in sparowaneCenyList )
					{
						if( produktShop.Prices.ContainsKey( sparowanaCena.ShopId ) )
						{
							decimal wartoscCeny = produktShop.Prices[ sparowanaCena.ShopId ];
							wartoscCeny = wartoscCeny * sparowanaCena.Przelicznik / 100;

							towarBuilder.WartoscCeny( sparowanaCena.ErpId, wartoscCeny );
						}
					}
				}


				var twrResult = towarBuilder.Zapisz();												//Zapisz i pobierz id towaru
				// For Comarch the prices need a second save: the good just saved is read back by
				// Twr_Id and modified by its code, using the same scaling as the Optima branch.
				if( settings.ErpTyp == Utilities.ErpTypEnum.Comarch )
				{
					if( sparowaneCenyList != null && ( towarBase == null || settings.PobTowarowCeny ) )
					{
						var towarFromErp = service.Towar.PobierzTowarErpNaPodstawieId( twrResult.Twr_Id );
						towarBuilder = klientAPI.Towar.ModyfikujTowar( towarFromErp.Kod );
						//Uzupełnienie cen
						foreach( var sparowanaCena in sparowaneCenyList )
						{
							if( produktShop.Prices.ContainsKey( sparowanaCena.ShopId ) )
							{
								decimal wartoscCeny = produktShop.Prices[ sparowanaCena.ShopId ];
								wartoscCeny = wartoscCeny * sparowanaCena.Przelicznik / 100;

								towarBuilder.WartoscCeny( sparowanaCena.ErpId, wartoscCeny );
							}
						}
						towarBuilder.Zapisz();
					}
				}


				// A non-positive id means the save failed. The sync table is left unchanged and 0
				// is returned.
				if( twrResult.Twr_Id <= 0 )
				{
					Logger.GetInstance().Error( $"utworzAktualizujTowarWErpNaBazieDanychZeSklepu - nie udało się utworzyć/zaktualizować towaru dla shopId={produktShop.sku}." );
					return 0;
				}

				//Aktualizacja tabeli synchronizacji
				if( towarBase == null )
				{
					// A new good is linked to the shop product only when product_id has a value.
					// Without one, the good is created but not recorded for sync.
					if( produktShop.product_id.HasValue )
					{
						towarBase = service.Towar.UtworzObiektTowaru( twrResult.Twr_Id, produktShop.product_id.Value );
						towarBase.AktualizujTabeleSynchronizacjiTowaru( RodzajAktualizacjiTabeliSynchronizacjiEnum.ZAPIS_Z_SHOPU );
					}
					Logger.GetInstance().Info( $"utworzAktualizujTowarWErpNaBazieDanychZeSklepu - utworzono towar id={twrResult.Twr_Id} kod={twrResult.Twr_Kod}" );
				} 
				else
				{
					towarBase.AktualizujTabeleSynchronizacjiTowaru( RodzajAktualizacjiTabeliSynchronizacjiEnum.ZAPIS_Z_SHOPU );
					Logger.GetInstance().Info( $"utworzAktualizujTowarWErpNaBazieDanychZeSklepu - zaktualizowano towar id={twrResult.Twr_Id} kod={twrResult.Twr_Kod}" );
				}


				return twrResult.Twr_Id;
			}
			catch( Exception ex )
			{
				// Any failure is logged with its stack trace and becomes a return of 0, so callers
				// see no exception.
				Logger.GetInstance().Error( $"utworzAktualizujTowarWErpNaBazieDanychZeSklepu - wystąpił błąd podczas toworzenia/aktualizacji towaru dla shopId={produktShop.product_id}. {ex.Message} {ex.StackTrace}" );
				return 0;
			}
			finally
			{
				// Disposes the client received from the caller, whatever the outcome.
				klientAPI.Dispose();
			}
		}

		/// <summary>
		/// Resets the event counters and reads inventory pages from 1 until a page has fewer than
		/// 1000 products. 2500 products take pages 1, 2 and 3. When the total is an exact multiple
		/// of 1000, one more empty page is requested to end the loop. A null page throws and ends
		/// the whole read. nazwaZadaniPB, when given, prefixes the progress text.
		/// </summary>
		private List<GetProduct> pobierzTowaryZeSklepu( string nazwaZadaniPB, InventoryResponse inventory )
		{
			var logger      = Logger.GetInstance();
			var progressBar	= ProgressBar.GetInstance();

			ResetujWydarzenia();
			//Pobranie listy towarów
			if( !string.IsNullOrEmpty( nazwaZadaniPB ) )
				progressBar.Text( nazwaZadaniPB + " - pobieranie listy towarów ze sklepu." );
			var towarShopList = new List<GetProduct>();
			var page = 1;

			while( true )
			{
				//Pobranie kolejnej strony listy towarów
				var productsDict = getInventoryProductsList( inventory.inventory_id, page );				
				if( productsDict == null )
				{
					logger.Info( "pobierzTowaryZeSklepu - nie udało się pobrać listy katalogów." );
					throw new Exception( "Nie udało się pobrać listy katalogów" );
				}

				// Only the dictionary values are kept; the keys are dropped.
				towarShopList.AddRange(
					productsDict.Select(x => x.Value).ToList()
				);

				if( productsDict.Count < 1000 )
				{
					break;
				}
				page++;
			}

			return towarShopList;
		}

		/// <summary>
		/// Requests data for the ids in chunks of 1000, starting at index 0. 2500 ids give calls
		/// for 1000, 1000 and 500 ids, and the next, empty chunk ends the loop. Results are merged
		/// by product id with Dictionary.Add, which throws on a key that is already present.
		/// </summary>
		private Dictionary<int, Product> pobierzDaneListyProduktow( int inventory_id, List<int> towarShopIdList )
		{
			Dictionary<int, Product> productsDictionary = new Dictionary<int, Product>();

			int page = 0;
			while( true )
			{
				List<int> productIdsList = towarShopIdList.Skip( page * 1000 ).Take( 1000 ).ToList();
				if( productIdsList == null || productIdsList.Count == 0 )	//Brak wiecej stron
				{
					break;
				}
				Dictionary<int, Product> productsPage = getInventoryProductsData( inventory_id, productIdsList );

				productsPage.ToList().ForEach( x => productsDictionary.Add( x.Key, x.Value ) );
				page++;
			}
			return productsDictionary;
		}
		#endregion Towary
	}
}
