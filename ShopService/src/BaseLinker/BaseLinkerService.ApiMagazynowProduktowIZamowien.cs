/*
 * Wraps a set of BaseLinker API methods for inventory warehouses, products and their images,
 * manufacturers, prices, stock levels, the order journal, order statuses and orders. Every method
 * follows one pattern. It builds a POST request carrying the API token, the API method name and a
 * JSON "parameters" string, calls apiRequestsWatcher and executes the request. It then reads the
 * response twice: first as a generic BaseLinkerRestResult to check the status, then as the
 * method-specific shape. A non-success status is logged and turned into null, false or an empty
 * list, while any exception is logged and rethrown. The methods share only apiUrl, the Settings
 * and Logger singletons and apiRequestsWatcher, and none depends on another having run first.
 */
using System;
using System.Collections.Generic;
using Models;
using RestSharp;



using Utilities;
using Utilities.ExtentionsMethods;

using ShopService.Interfaces;

namespace ShopService.BaseLinker
{
    public partial class BaseLinkerService : ShopService, IShopService
    {
        #region BaseLinker

        /// <summary>
        /// Funkcja pobiera listę magazynów katalogu.
        /// </summary>
        private List<Warehouse> getInventoryWarehouses(int inventory_id)
        {
            // Returns the warehouses of one inventory. Unlike most methods here, a non-success
            // status yields an empty list rather than null, so a caller cannot tell an API error
            // from an inventory with no warehouses without reading the log.
            try
            {
                // A fresh client is built per call, so nothing from one request carries over to
                // the next apart from apiUrl.
                var client = new RestClient(apiUrl);
                var baseLinkerRequest = new RestRequest(Method.POST);
                // The token is read from the settings singleton on every call, so each request
                // uses whatever value the settings hold at that moment.
                baseLinkerRequest.AddParameter("token", Settings.GetInstance().ShopApiToken);
                // The method parameter selects the API operation; the rest of the pipeline is the
                // same in every method here.
                baseLinkerRequest.AddParameter("method", "getInventoryWarehouses");
                // The anonymous object makes the serializer emit a property named after the
                // argument, e.g. inventory_id 7 is sent as {"inventory_id":7}.
                var parameters = new { inventory_id };
                var parametersJson = Utilities.JsonService.SerializeObject(parameters);
                baseLinkerRequest.AddParameter("parameters", parametersJson);
                // Called just before Execute in every method here, so each API call passes through
                // it exactly once.
                apiRequestsWatcher();
                var response = client.Execute(baseLinkerRequest);
                var content = response.Content;

                // This instance only serves as a type template for DeserializeAnonymousType; its
                // empty list is not what gets returned.
                var result = new { warehouses = new List<Warehouse>() };

                // The body is parsed first into the common envelope for its status and error
                // fields. If that parse gives null, reading status throws, and the catch below
                // logs and rethrows it.
                var baseLinkerRestResult = Utilities.JsonService.Deserialize<BaseLinkerRestResult>(content);
                // The comparison is an ordinal, case-sensitive string comparison against the enum
                // member's name, so only the exact text SUCCESS counts as success.
                if (baseLinkerRestResult.status == BaseLinkerRestStatusTypeEnum.SUCCESS.ToString())
                {
                    var warehouses = Utilities.JsonService.DeserializeAnonymousType(content, result).warehouses;
                    Logger.GetInstance().Trace("getInventoryWarehouses - pobrano");
                    return warehouses;
                }
                else
                {
                    // The message and code come from the envelope and are written as message
                    // (code) after the method label.
                    Logger.GetInstance().Error("getInventoryWarehouses - wystąpił błąd " + baseLinkerRestResult.error_message + " (" + baseLinkerRestResult.error_code + ")");
                    return new List<Warehouse>();
                }
            }
            catch (Exception ex)
            {
                // throw; keeps the original stack trace, so callers receive the same exception
                // after it has been logged.
                ex.ErrorLog();
                throw;
            }
        }

        /// <summary>
        /// Funkcja dodaje lub aktualizuje produkt.
        /// </summary>
        private int? addInventoryProduct(Product product)
        {
            // Sends the whole Product as the parameters payload and returns the product_id the API
            // reports, or null when the status is not success.
            try
            {
                var client = new RestSharp.RestClient(apiUrl);
                var baseLinkerRequest = new RestRequest(Method.POST);
                baseLinkerRequest.AddParameter("token", Settings.GetInstance().ShopApiToken);
                baseLinkerRequest.AddParameter("method", "addInventoryProduct");
                // The Product is serialized as it is, so its property names become the API
                // parameter names.
                var parametersJson = Utilities.JsonService.SerializeObject(product);
                baseLinkerRequest.AddParameter("parameters", parametersJson);
                apiRequestsWatcher();
                var response = client.Execute(baseLinkerRequest);
                
                var content = response.Content;
                // The -1 only fixes product_id's type as int for the anonymous deserialization
                // below.
                var result = new { product_id = -1};

                var baseLinkerRestResult = Utilities.JsonService.Deserialize<BaseLinkerRestResult>(content);
                if (baseLinkerRestResult.status == BaseLinkerRestStatusTypeEnum.SUCCESS.ToString())
                {
                    var product_id = Utilities.JsonService.DeserializeAnonymousType(content, result).product_id;
                    Logger.GetInstance().Trace($"addInventoryProduct - dodano/zaktualizowano {product_id}");
                    return product_id;
                }
                else
                {
                    Logger.GetInstance().Error("addInventoryProduct - wystąpił błąd " + baseLinkerRestResult.error_message + " (" + baseLinkerRestResult.error_code + ")");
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
        /// Funkcja wykonuje aktualizację zdjęć produktu.
        /// </summary>
        private int? addInventoryProductImages(ProductImages productImages)
        {
            // Posts a ProductImages payload to the same addInventoryProduct API method used for
            // products. Image changes therefore travel as a product add/update, and the reply is
            // read the same way, returning the reported product_id or null.
            try
            {
                var client = new RestSharp.RestClient(apiUrl);
                var baseLinkerRequest = new RestRequest(Method.POST);
                baseLinkerRequest.AddParameter("token", Settings.GetInstance().ShopApiToken);
                baseLinkerRequest.AddParameter("method", "addInventoryProduct");
                var parametersJson = Utilities.JsonService.SerializeObject(productImages);
                baseLinkerRequest.AddParameter("parameters", parametersJson);
                // Writes the serialized payload to standard output before the request is sent, in
                // addition to the trace logging below.
                Console.WriteLine(parametersJson);
                apiRequestsWatcher();
                var response = client.Execute(baseLinkerRequest);
                var content = response.Content;
                var result = new { product_id = -1 };

                var baseLinkerRestResult = Utilities.JsonService.Deserialize<BaseLinkerRestResult>(content);
                if (baseLinkerRestResult.status == BaseLinkerRestStatusTypeEnum.SUCCESS.ToString())
                {
                    var product_id = Utilities.JsonService.DeserializeAnonymousType(content, result).product_id;
                    Logger.GetInstance().Trace($"addInventoryProductImages - dodano/zaktualizowano {product_id}");
                    return product_id;
                }
                else
                {
                    Logger.GetInstance().Error("addInventoryProductImages - wystąpił błąd " + baseLinkerRestResult.error_message + " (" + baseLinkerRestResult.error_code + ")");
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
        /// Funkcja wykonuje dodwanie producenta.
        /// </summary>
        private int? addInventoryManufacturer(string name)
        {
            // Creates a manufacturer by name and returns its manufacturer_id, or null on a
            // non-success status.
            try
            {
                var client = new RestSharp.RestClient(apiUrl);
                var baseLinkerRequest = new RestRequest(Method.POST);
                baseLinkerRequest.AddParameter("token", Settings.GetInstance().ShopApiToken);
                baseLinkerRequest.AddParameter("method", "addInventoryManufacturer");
                // Sends {"name": ...} with the name exactly as given; no trimming or empty check
                // happens here.
                var parameters = new { name };
                var parametersJson = Utilities.JsonService.SerializeObject(parameters);
                baseLinkerRequest.AddParameter("parameters", parametersJson);
                apiRequestsWatcher();
                var response = client.Execute(baseLinkerRequest);
                var content = response.Content;
                var result = new { manufacturer_id = -1 };

                var baseLinkerRestResult = Utilities.JsonService.Deserialize<BaseLinkerRestResult>(content);
                if (baseLinkerRestResult.status == BaseLinkerRestStatusTypeEnum.SUCCESS.ToString())
                {
                    var manufacturer_id = Utilities.JsonService.DeserializeAnonymousType(content, result).manufacturer_id;
                    // Both log lines in this method carry the addInventoryProduct label, so a log
                    // search for manufacturer creation must use that label.
                    Logger.GetInstance().Trace($"addInventoryProduct - dodano producenta {manufacturer_id}");
                    return manufacturer_id;
                }
                else
                {
                    Logger.GetInstance().Error("addInventoryProduct - wystąpił błąd " + baseLinkerRestResult.error_message + " (" + baseLinkerRestResult.error_code + ")");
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
        /// Funkcja pobiera listę producentów.
        /// </summary>
        private List<Manufacturer> getInventoryManufacturers()
        {
            // Returns all manufacturers, or null on a non-success status.
            try
            {
                var client = new RestSharp.RestClient(apiUrl);
                var baseLinkerRequest = new RestRequest(Method.POST);
                baseLinkerRequest.AddParameter("token", Settings.GetInstance().ShopApiToken);
                baseLinkerRequest.AddParameter("method", "getInventoryManufacturers");
                // An empty string is sent as parameters, so no arguments reach this API method;
                // getOrderStatusList does the same.
                baseLinkerRequest.AddParameter("parameters", string.Empty);
                apiRequestsWatcher();
                var response = client.Execute(baseLinkerRequest);
                var content = response.Content;
                var result = new { manufacturers = new List<Manufacturer>() };

                var baseLinkerRestResult = Utilities.JsonService.Deserialize<BaseLinkerRestResult>(content);
                if (baseLinkerRestResult.status == BaseLinkerRestStatusTypeEnum.SUCCESS.ToString())
                {
                    // Only the manufacturers field of the reply is taken and returned.
                    var manufacturers = Utilities.JsonService.DeserializeAnonymousType(content, result).manufacturers;
                    Logger.GetInstance().Trace($"getInventoryManufacturers - pobrano");
                    return manufacturers;
                }
                else
                {
                    Logger.GetInstance().Error("getInventoryManufacturers - wystąpił błąd " + baseLinkerRestResult.error_message + " (" + baseLinkerRestResult.error_code + ")");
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
        /// Funkcja wykonuje aktualizację cen produktu.
        /// </summary>
        private int? updateInventoryProductsPrices(int inventory_id, Dictionary<int, Dictionary<int, decimal>> cenyTowarowDictionary)
        {
            // Sends price updates for one inventory and returns the counter value from the reply,
            // or null on a non-success status.
            try
            {
                var client = new RestSharp.RestClient(apiUrl);
                var baseLinkerRequest = new RestRequest(Method.POST);
                baseLinkerRequest.AddParameter("token", Settings.GetInstance().ShopApiToken);
                baseLinkerRequest.AddParameter("method", "updateInventoryProductsPrices");
                // inventory_id is converted to its decimal string first, e.g. 12 is sent as "12",
                // while the nested price dictionary goes under products as it is.
                var parameters = new { inventory_id = inventory_id.ToString(), products = cenyTowarowDictionary };
                var parametersJson = Utilities.JsonService.SerializeObject(parameters);
                baseLinkerRequest.AddParameter("parameters", parametersJson);
                apiRequestsWatcher();
                var response = client.Execute(baseLinkerRequest);
                var content = response.Content;
                var result = new { counter = 0 };

                var baseLinkerRestResult = Utilities.JsonService.Deserialize<BaseLinkerRestResult>(content);
                if (baseLinkerRestResult.status == BaseLinkerRestStatusTypeEnum.SUCCESS.ToString())
                {
                    // Only counter is read from the reply; it is both what the trace line reports
                    // and what the method returns.
                    var response1 = Utilities.JsonService.DeserializeAnonymousType(content, result);
            
                    Logger.GetInstance().Trace($"updateInventoryProductsPrices - zaktualizowano {response1.counter}");
                    return response1.counter;
                }
                else
                {
                    Logger.GetInstance().Error("updateInventoryProductsPrices - wystąpił błąd " + baseLinkerRestResult.error_message + " (" + baseLinkerRestResult.error_code + ")");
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
        /// Funkcja wykonuje aktualizację stanów magazynowych towaru.
        /// </summary>
        private UpdateProductsStockResult updateInventoryProductsStock(int inventory_id, Dictionary<int, Dictionary<string, decimal>> stanyMagTowarowDictionary)
        {
            // Sends stock levels for one inventory and, unlike the price update, returns the whole
            // parsed reply as UpdateProductsStockResult, or null on a non-success status.
            try
            {
                var client = new RestSharp.RestClient(apiUrl);
                var baseLinkerRequest = new RestSharp.RestRequest(Method.POST);
                baseLinkerRequest.AddParameter("token", Settings.GetInstance().ShopApiToken);
                baseLinkerRequest.AddParameter("method", "updateInventoryProductsStock");
                // Built the same way as the price update, except that the inner dictionary is
                // keyed by string rather than int.
                var parameters = new { inventory_id = inventory_id.ToString(), products = stanyMagTowarowDictionary };
                var parametersJson = Utilities.JsonService.SerializeObject(parameters);
                baseLinkerRequest.AddParameter("parameters", parametersJson);
                apiRequestsWatcher();
                var response = client.Execute(baseLinkerRequest);
                var content = response.Content;

                var baseLinkerRestResult = Utilities.JsonService.Deserialize<BaseLinkerRestResult>(content);
                if (baseLinkerRestResult.status == BaseLinkerRestStatusTypeEnum.SUCCESS.ToString())
                {
                    // The same content is parsed a second time into the typed result, so every
                    // field UpdateProductsStockResult declares is filled from the reply, not just
                    // counter.
                    var response1 = Utilities.JsonService.Deserialize<UpdateProductsStockResult>(content);

                    Logger.GetInstance().Trace($"updateInventoryProductsStock - zaktualizowano {response1.counter}");
                    return response1;
                }
                else
                {
                    Logger.GetInstance().Error("updateInventoryProductsStock - wystąpił błąd " + baseLinkerRestResult.error_message + " (" + baseLinkerRestResult.error_code + ")");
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
        /// Sends last_log_id and logs_types to getJournalList and returns the logs array of the
        /// reply, or null on a non-success status.
        /// </summary>
        private List<OrderLog> getJournalList(int? last_log_id, List<int> logs_types)
        {
            try
            {
                var client = new RestSharp.RestClient(apiUrl);
                var baseLinkerRequest = new RestRequest(Method.POST);
                baseLinkerRequest.AddParameter("token", Settings.GetInstance().ShopApiToken);
                baseLinkerRequest.AddParameter("method", "getJournalList");
                // Both values are sent under their own names; last_log_id may be null, and how
                // that null is written depends on the serializer.
                var parameters = new { last_log_id, logs_types };
                var parametersJson = Utilities.JsonService.SerializeObject(parameters);
                baseLinkerRequest.AddParameter("parameters", parametersJson);
                apiRequestsWatcher();
                var response = client.Execute(baseLinkerRequest);
                var content = response.Content;
                var result = new { logs = new List<OrderLog>() };

                var baseLinkerRestResult = Utilities.JsonService.Deserialize<BaseLinkerRestResult>(content);
                if (baseLinkerRestResult.status == BaseLinkerRestStatusTypeEnum.SUCCESS.ToString())
                {
                    // Only the logs field is taken from the reply; the envelope fields were
                    // already checked above.
                    var logs = Utilities.JsonService.DeserializeAnonymousType(content, result).logs;
                    Logger.GetInstance().Trace($"getJournalList - pobrano");
                    return logs;
                }
                else
                {
                    Logger.GetInstance().Error("getJournalList - wystąpił błąd " + baseLinkerRestResult.error_message + " (" + baseLinkerRestResult.error_code + ")");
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
        /// Funkcja pobiera listę statusów zamówień.
        /// </summary>
        private List<Status> getOrderStatusList()
        {
            // Returns the list of order statuses, or null on a non-success status.
            try
            {
                var client = new RestSharp.RestClient(apiUrl);
                var baseLinkerRequest = new RestRequest(Method.POST);
                baseLinkerRequest.AddParameter("token", Settings.GetInstance().ShopApiToken);
                baseLinkerRequest.AddParameter("method", "getOrderStatusList");
                baseLinkerRequest.AddParameter("parameters", string.Empty);
                apiRequestsWatcher();
                var response = client.Execute(baseLinkerRequest);
                var content = response.Content;
                var result = new { statuses = new List<Status>() };
                var baseLinkerRestResult = Utilities.JsonService.Deserialize<BaseLinkerRestResult>(content);
                if (baseLinkerRestResult.status == BaseLinkerRestStatusTypeEnum.SUCCESS.ToString())
                {
                    // The statuses field of the reply becomes the returned list.
                    var statuses = Utilities.JsonService.DeserializeAnonymousType(content, result).statuses;
                    Logger.GetInstance().Trace($"getOrderStatusList - pobrano");
                    return statuses;
                }
                else
                {
                    Logger.GetInstance().Error("getOrderStatusList - wystąpił błąd " + baseLinkerRestResult.error_message + " (" + baseLinkerRestResult.error_code + ")");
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
        /// Serializes the request object directly as parameters, so its property names and values
        /// define what getOrders receives. Returns the orders array, or null on a non-success
        /// status.
        /// </summary>
        private List<Order> getOrders(GetOrderRequestData data)
        {
            try
            {
                var client = new RestSharp.RestClient(apiUrl);
                var baseLinkerRequest = new RestRequest(Method.POST);
                baseLinkerRequest.AddParameter("token", Settings.GetInstance().ShopApiToken);
                baseLinkerRequest.AddParameter("method", "getOrders");
                var parameters = Utilities.JsonService.SerializeObject(data);
                baseLinkerRequest.AddParameter("parameters", parameters);
                apiRequestsWatcher();
                var response = client.Execute(baseLinkerRequest);
                var content = response.Content;

                // Only the orders array is taken from the reply; any other top-level fields are
                // ignored by this template.
                var result = new { orders = new List<Order>() };
                var baseLinkerRestResult = Utilities.JsonService.Deserialize<BaseLinkerRestResult>(content);
                
                if (baseLinkerRestResult.status == BaseLinkerRestStatusTypeEnum.SUCCESS.ToString())
                {
                    var orders = Utilities.JsonService.DeserializeAnonymousType(content, result).orders;
                    Logger.GetInstance().Trace($"getOrders - pobrano");                    
                    return orders;
                }
                else
                {
                    Logger.GetInstance().Error("getOrders - wystąpił błąd " + baseLinkerRestResult.error_message + " (" + baseLinkerRestResult.error_code + ")");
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
        /// Sets one order's status and reports the outcome as a bool; nothing in the reply beyond
        /// the envelope status is read.
        /// </summary>
        private bool setOrderStatus(int order_id, int status_id)
        {
            try
            {
                var client = new RestSharp.RestClient(apiUrl);
                var baseLinkerRequest = new RestRequest(Method.POST);
                baseLinkerRequest.AddParameter("token", Settings.GetInstance().ShopApiToken);
                baseLinkerRequest.AddParameter("method", "setOrderStatus");
                var parameters = new { order_id, status_id };
                var parametersJson = Utilities.JsonService.SerializeObject(parameters);
                baseLinkerRequest.AddParameter("parameters", parametersJson);
                apiRequestsWatcher();
                var response = client.Execute(baseLinkerRequest);
                var content = response.Content;

                var baseLinkerRestResult = Utilities.JsonService.Deserialize<BaseLinkerRestResult>(content);
                if (baseLinkerRestResult.status == BaseLinkerRestStatusTypeEnum.SUCCESS.ToString())
                {
                    // The success trace records both ids, which ties each status change in the log
                    // to its order.
                    Logger.GetInstance().Trace($"setOrderStatus - ustawiono status {status_id} dla zamówienia {order_id}");
                    return true;
                }
                else
                {
                    Logger.GetInstance().Error("setOrderStatus - wystąpił błąd " + baseLinkerRestResult.error_message + " (" + baseLinkerRestResult.error_code + ")");
                    // false covers only a reply whose status is not success; exceptions go through
                    // the catch below instead.
                    return false;
                }
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                throw;
            }
        }

        #endregion BaseLinker
    }
}
