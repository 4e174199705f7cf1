/*
 * Wraps remote API calls for inventory products, financial documents and orders as private helpers
 * of the shop service. Every method follows the same path: build a new RestClient on apiUrl, POST
 * the token from Settings, the API method name and a JSON "parameters" string, call
 * apiRequestsWatcher, execute, then read the body's status. On success the body is parsed a second
 * time into an anonymous template to pull out one field. On an API error the message and code are
 * logged and a sentinel (null, 0 or false) is returned. Exceptions are logged with ErrorLog and
 * rethrown.
 */
using Models;
using RestSharp;
using ShopService.Interfaces;
using System;
using System.Collections.Generic;
using Utilities;
using Utilities.ExtentionsMethods;

namespace ShopService.BaseLinker
{
    public partial class BaseLinkerService: ShopService, IShopService
    {
        #region produkts
        /// <summary>
        /// Fetches a single page of products for the given inventory, because the page number goes
        /// straight into the parameters JSON; reading more pages takes one call per page. Returns
        /// the products object keyed by id as a string, or null when the API reports an error.
        /// </summary>
        private Dictionary<string, GetProduct> getInventoryProductsList(int inventory_id, int page)
        {
            try
            {
                // A new client is built on every call, so no connection state is kept between
                // calls.
                var client = new RestClient(apiUrl);
                var request = new RestRequest(Method.POST);
                // Token, method and parameters are sent as POST parameters rather than a JSON
                // body, and the API operation is picked by the method value, not by the URL.
                request.AddParameter("token", Settings.GetInstance().ShopApiToken);
                request.AddParameter("method", "getInventoryProductsList");
                // Property names of the anonymous object become the JSON keys, so they must stay
                // exactly as written; renaming one changes what the API receives.
                var con = new { inventory_id = inventory_id, page = page };
                string parameters = JsonService.SerializeObject(con);
                request.AddParameter("parameters", parameters);
                // Called right before every Execute in this file, so each outgoing request passes
                // through it.
                apiRequestsWatcher();
                var content = client.Execute(request).Content;
                // Only a template: its property name and type tell DeserializeAnonymousType which
                // field to read and how to type it. The empty dictionary here is never the value
                // returned.
                var product = new { products = new Dictionary<string, GetProduct>() };
                // The body is parsed twice: first into BaseLinkerRestResult to check the status
                // and error fields, then, on success only, into the template for the payload.
                BaseLinkerRestResult result = JsonService.Deserialize<BaseLinkerRestResult>(content);
                // Status is compared as a string with the enum member's name, so the response text
                // must match that name exactly, case included, because string equality is ordinal.
                if (result.status == BaseLinkerRestStatusTypeEnum.SUCCESS.ToString())
                {
                    var temp = JsonService.DeserializeAnonymousType(content, product).products;
                    Logger.GetInstance().Trace("getInventoryProductsList - pobrano");
                    return temp;
                }
                else
                {  
                    Logger.GetInstance().Error("getInventoryProductsList - wystąpił błąd " + result.error_message + " (" + result.error_code + ")");
                    // Null here means only an API-level error; failures while sending or parsing
                    // end in the catch instead.
                    return null;
                }
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                // Bare throw keeps the original stack trace after ErrorLog has recorded it, so
                // callers get both a log entry and the exception.
                throw;
            }
        }
        /// <summary>
        /// Pobierz informacje o produktach
        /// </summary>
        /// <param name="inventory_id">ID magazynu</param>
        /// <param name="products_ids">3342, 1337 - tablica ID produktów</param>
        /// <returns></returns>
        private Dictionary<int, Product> getInventoryProductsData(int inventory_id, List<int> products_ids)
        {
            // The id list is serialized as a JSON array under products, e.g. ids 3342 and 1337
            // give "products":[3342,1337] next to inventory_id. Unlike getInventoryProductsList,
            // the result is keyed by int.
            try
            {
                var client = new RestSharp.RestClient(apiUrl);
                var request = new RestRequest(Method.POST);
                request.AddParameter("token", Settings.GetInstance().ShopApiToken);
                request.AddParameter("method", "getInventoryProductsData");
                var con = new { inventory_id = inventory_id, products = products_ids };
                string parameters = JsonService.SerializeObject(con);
                request.AddParameter("parameters", parameters);
                apiRequestsWatcher();
                var content = client.Execute(request).Content;
                // The int key type here decides how the keys of the returned products object are
                // read, while getInventoryProductsList reads the same kind of keys as strings.
                var product = new { products = new Dictionary<int, Product>() };
                BaseLinkerRestResult result = JsonService.Deserialize<BaseLinkerRestResult>(content);
                if (result.status == BaseLinkerRestStatusTypeEnum.SUCCESS.ToString())
                {
                    var temp = JsonService.DeserializeAnonymousType(content, product).products;
                    Logger.GetInstance().Trace("getInventoryProductsData - pobrano");
                    return temp;
                }
                else
                {
                    Logger.GetInstance().Error("getInventoryProductsData - wystąpił błąd " + result.error_message + " (" + result.error_code + ")");
                    return null;
                }
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }
        /// <summary>
        /// Pobierz logi zmian produktu
        /// </summary>
        /// <param name="product_id"> Unikalny identyfikator produktu</param>
        /// <param name="log_types"> Typy logów</param>
        /// <param name="dateFrom">Data, od której będą wyświetlone logi</param>
        /// <returns></returns>
        private List<ProductLog> getInventoryProductLogs(Int32 product_id, List<Int32> log_types, DateTime dateFrom)
        {
            // Reads change logs for one product from dateFrom on. The list comes from the
            // response's logs field, and null again marks an API error.
            try
            {
                var client = new RestSharp.RestClient(apiUrl);
                var request = new RestRequest(Method.POST);
                request.AddParameter("token", Settings.GetInstance().ShopApiToken);
                request.AddParameter("method", "getInventoryProductLogs");
                // dateFrom goes through ToUnixTimeSeconds here before serialization, whereas
                // getInvoices takes its date already as an int and passes it on unchanged.
                var con = new { product_id = product_id, date_from = dateFrom.ToUnixTimeSeconds(), log_types = log_types};
                string parameters = JsonService.SerializeObject(con);
                request.AddParameter("parameters", parameters);
                apiRequestsWatcher();
                var content = client.Execute(request).Content;
                var logs = new { logs = new List<ProductLog>() };
                BaseLinkerRestResult result = JsonService.Deserialize<BaseLinkerRestResult>(content);
                if (result.status == BaseLinkerRestStatusTypeEnum.SUCCESS.ToString())
                {
                    var temp = JsonService.DeserializeAnonymousType(content, logs).logs;
                    Logger.GetInstance().Trace("getInventoryProductLogs - pobrano");
                    return temp;
                }
                else
                {
                    Logger.GetInstance().Error("getInventoryProductLogs - wystąpił błąd " + result.error_message + " (" + result.error_code + ")");
                    return null;
                }
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }

        #endregion

        #region Invoice

        /// <summary>
        /// Dodaj nowy dokument
        /// </summary>
        /// <param name="order_id">ID zamówienia</param>
        /// <param name="series_id">ID typu dokumentu</param>
        /// <returns></returns>
        private Int32 addInvoice(Int32 order_id, Int32 series_id)
        {
            // Creates a financial document for an order in the given series and returns the new
            // document id. Because the return type is a plain Int32, 0 is the error sentinel here
            // instead of null, so callers must treat 0 as failure.
            try
            {
                var client = new RestSharp.RestClient(apiUrl);
                var request = new RestRequest(Method.POST);
                request.AddParameter("token", Settings.GetInstance().ShopApiToken);
                request.AddParameter("method", "addInvoice");
                var con = new { order_id = order_id, series_id = series_id };
                string parameters = JsonService.SerializeObject(con);
                request.AddParameter("parameters", parameters);
                apiRequestsWatcher();
                var content = client.Execute(request).Content;
                // The 0 only fixes invoice_id as an int in the template; it is not a fallback for
                // a missing field.
                var invoice_id = new { invoice_id = 0 };
                BaseLinkerRestResult result = JsonService.Deserialize<BaseLinkerRestResult>(content);
                if (result.status == BaseLinkerRestStatusTypeEnum.SUCCESS.ToString())
                {
                    var temp = JsonService.DeserializeAnonymousType(content, invoice_id).invoice_id;
                    Logger.GetInstance().Trace("addInvoice - dodano");
                    return temp;
                }
                else
                {
                    Logger.GetInstance().Error("addInvoice - wystąpił błąd " + result.error_message + " (" + result.error_code + ")");
                    return 0;
                }
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }
        /// <summary>
        /// Pobierz listę dostępnych dokumentów finansowych
        /// </summary>
        /// <returns></returns>
        private List<Series> getSeries()
        {
            // Takes no arguments, yet a parameters field is still sent, as an empty string, so the
            // request carries the same three fields as the other calls.
            try
            {
                var client = new RestSharp.RestClient(apiUrl);
                var request = new RestRequest(Method.POST);
                request.AddParameter("token", Settings.GetInstance().ShopApiToken);
                request.AddParameter("method", "getSeries");
                request.AddParameter("parameters", string.Empty);
                apiRequestsWatcher();
                var content = client.Execute(request).Content;
                // The template reads the series field of the response as a list of Series.
                var series = new { series = new List<Series>() };
                BaseLinkerRestResult result = JsonService.Deserialize<BaseLinkerRestResult>(content);
                if (result.status == BaseLinkerRestStatusTypeEnum.SUCCESS.ToString())
                {
                    var temp = JsonService.DeserializeAnonymousType(content, series).series;
                    Logger.GetInstance().Trace("getSeries - pobrano");
                    return temp;
                }
                else
                {
                    Logger.GetInstance().Error("getSeries - wystąpił błąd " + result.error_message + " (" + result.error_code + ")");
                    return null;
                }
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }
        /// <summary>
        /// Pobierz dokumenty finansowe od wybranej daty
        /// </summary>
        /// <param name="dateFrom">w sekundach</param>
        /// <returns></returns>
        private List<Invoice> getInvoices(int? dateFrom)
        {
            // Returns null on an API error and otherwise the invoices list from the response.
            try
            {
                var client = new RestSharp.RestClient(apiUrl);
                var request = new RestRequest(Method.POST);
                request.AddParameter("token", Settings.GetInstance().ShopApiToken);
                request.AddParameter("method", "getInvoices");
                // When dateFrom is null the parameters field is left out entirely rather than sent
                // empty as in getSeries. With a value such as 3600 the JSON is {"date_from":3600}.
                if (dateFrom != null)
                { 
                    var con = new {date_from = dateFrom.Value };
                    string parameters = JsonService.SerializeObject(con);
                    request.AddParameter("parameters", parameters);
                }
                apiRequestsWatcher();
                var content = client.Execute(request).Content;
                var invoice = new { invoices = new List<Invoice>() };
                BaseLinkerRestResult result = JsonService.Deserialize<BaseLinkerRestResult>(content);
                if (result.status == BaseLinkerRestStatusTypeEnum.SUCCESS.ToString())
                {
                    var temp = JsonService.DeserializeAnonymousType(content, invoice).invoices;
                    Logger.GetInstance().Trace("getInvoices - pobrano");
                    return temp;
                }
                else
                {
                    Logger.GetInstance().Error("getInvoices - wystąpił błąd " + result.error_message + " (" + result.error_code + ")");
                    return null;
                }
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
            
        }
        /// <summary>
        /// Dodaj plik dokumentu finansowego (faktury) do dokumentu w platformie
        /// </summary>
        /// <param name="invoice_id">ID dokumentu finansowego</param>
        /// <param name="file">plik jako base64</param>
        /// <param name="external_invoice_number">zewnętrzny numer dokumentu</param>
        /// <returns></returns>
        private bool addOrderInvoiceFile(Int32 invoice_id, string file, string external_invoice_number)
        {
            // Attaches a file to an existing financial document; the bool result reflects only the
            // status field, since no payload is read on success.
            try
            {
                var client = new RestSharp.RestClient(apiUrl);
                var request = new RestRequest(Method.POST);
                request.AddParameter("token", Settings.GetInstance().ShopApiToken);
                request.AddParameter("method", "addOrderInvoiceFile");
                // The file text gets a "data:" prefix before sending, so callers pass the content
                // without it; passing text that already starts with that prefix would send it
                // twice.
                var con = new { invoice_id = invoice_id, file = "data:" + file, external_invoice_number = external_invoice_number };
                string parameters = JsonService.SerializeObject(con);
                request.AddParameter("parameters", parameters);
                apiRequestsWatcher();
                var content = client.Execute(request).Content;
                BaseLinkerRestResult result = JsonService.Deserialize<BaseLinkerRestResult>(content);
                if (result.status == BaseLinkerRestStatusTypeEnum.SUCCESS.ToString())
                {
                    Logger.GetInstance().Trace("addOrderInvoiceFile - dodano ");
                    return true;
                }
                else
                {
                    Logger.GetInstance().Error("addOrderInvoiceFile - wystąpił błąd " + result.error_message + " (" + result.error_code + ")");
                    return false;                    
                }
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }
        #endregion

        #region Orders        
        /// <summary>
        /// Ustaw pola niestandardowe zamówienia
        /// <para><see cref="OrderFields"/></para></summary>
        /// <param name="orderFields"><see cref="OrderFields"/></param>
        /// <returns></returns>
        private bool setOrderFields(OrderFields orderFields)
        {
            // The whole OrderFields object is serialized as the parameters JSON, so every property
            // it exposes is sent to the API.
            try
            {
                var client = new RestSharp.RestClient(apiUrl);
                var request = new RestRequest(Method.POST);
                request.AddParameter("token", Settings.GetInstance().ShopApiToken);
                request.AddParameter("method", "setOrderFields");
                // This is the only call in this file that passes true as a second argument to
                // SerializeObject.
                var parameters = JsonService.SerializeObject(orderFields, true);
                Console.WriteLine(parameters);
                Logger.GetInstance().Error(parameters);
                request.AddParameter("parameters", parameters);
                apiRequestsWatcher();
                var content = client.Execute(request).Content;
                BaseLinkerRestResult result = JsonService.Deserialize<BaseLinkerRestResult>(content);
                if (result.status == BaseLinkerRestStatusTypeEnum.SUCCESS.ToString())
                {
                    Logger.GetInstance().Trace("setOrderFields - dodano ");
                    return true;
                }
                else
                {
                    Logger.GetInstance().Error("setOrderFields - wystąpił błąd " + result.error_message + " (" + result.error_code + ")");
                    return false;
                }
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }

        /// <summary>
        /// Dodanie/aktualizacja zamówienia </summary>
        /// <param name="order">Obiekt tworzenia zamówienia</param>
        /// <returns>ID zamówienia albo null w przypadku błędu</returns>
        private int? addOrder(OrderCreate order)
        {
            // Returns the order id read from order_id on success and null on an API error, so a
            // null check on the result is the caller's way to detect failure.
            try
            {
                var client = new RestSharp.RestClient(apiUrl);
                var request = new RestRequest(Method.POST);
                request.AddParameter("token", Settings.GetInstance().ShopApiToken);
                request.AddParameter("method", "addOrder");
                string parameters;
                parameters = parameters = JsonService.SerializeObject(order);
                request.AddParameter("parameters", parameters);
                apiRequestsWatcher();
                var content = client.Execute(request).Content;
                // -1 only gives order_id its int type inside the template; on an API error the
                // method returns null, not this value.
                int errorValue = -1;
                var status = new { order_id = errorValue };
                BaseLinkerRestResult result = JsonService.Deserialize<BaseLinkerRestResult>(content);
                if (result.status == BaseLinkerRestStatusTypeEnum.SUCCESS.ToString())
                {
                    var temp = JsonService.DeserializeAnonymousType(content, status).order_id;
                    Logger.GetInstance().Trace($"addOrder - dodano/zaktualizowano {temp}");
                    return temp;
                }
                else
                {
                    Logger.GetInstance().Error("addOrder - wystąpił błąd " + result.error_message + " (" + result.error_code + ")");
                    return null;
                }
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }

        /// <summary>
        /// Tworzy obiekt paczki </summary>
        /// <param name="createPackage">Obiekt tworzenia paczki</param>
        /// <returns>ID paczki albo null w przypadku błędu</returns>
        private int? createPackageManual(CreatePackage createPackage)
        {
            // Same flow as addOrder but for a package: the id is read from package_id on success
            // and null is returned on an API error.
            try
            {
                var client = new RestSharp.RestClient(apiUrl);
                var request = new RestRequest(Method.POST);
                request.AddParameter("token", Settings.GetInstance().ShopApiToken);
                request.AddParameter("method", "createPackageManual");
                string parameters;
                parameters = parameters = JsonService.SerializeObject(createPackage);
                request.AddParameter("parameters", parameters);
                apiRequestsWatcher();
                var content = client.Execute(request).Content;
                // As in addOrder, -1 just types the template field; callers see null, not -1, when
                // the API reports an error.
                int errorValue = -1;
                var package = new { package_id = errorValue };
                BaseLinkerRestResult result = JsonService.Deserialize<BaseLinkerRestResult>(content);
                if (result.status == BaseLinkerRestStatusTypeEnum.SUCCESS.ToString())
                {
                    var temp = JsonService.DeserializeAnonymousType(content, package).package_id;
                    Logger.GetInstance().Trace($"createPackageManual - dodano/zaktualizowano {temp}");
                    return temp;
                }
                else
                {
                    Logger.GetInstance().Error("createPackageManual - wystąpił błąd " + result.error_message + " (" + result.error_code + ")");
                    return null;
                }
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
