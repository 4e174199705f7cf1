/*
 * Wraps several read-only BaseLinker API calls and exposes one of them publicly. Each private
 * method builds a POST to apiUrl carrying the token, the method name and, where needed, a JSON
 * "parameters" string, then calls apiRequestsWatcher just before executing. The response is read
 * twice: first as BaseLinkerRestResult to check status, then as the expected shape. A non-success
 * status is logged and yields null, while exceptions are logged and rethrown.
 * PobierzPowiazaneSklepy validates the token and then returns the order sources.
 */
using Models;
using RestSharp;
using ShopService.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using Utilities;
using Utilities.ExtentionsMethods;
using Models.Cena;
using Models.TwrGrupa;
using OptimaWydrukiKlient;
using OptimaWydrukiCommon;
using System.Runtime.CompilerServices;
using Telerik.WinControls.UI.Localization;
using Models.Magazyn;
using Models.Zdjecie;
using System.Security;
using DaneKontrahentaLib;

namespace ShopService.BaseLinker
{
    public partial class BaseLinkerService : ShopService, IShopService
    {
        #region Stale
        /// <summary>
        /// Expression-bodied, so the URL is read from Settings on every access rather than captured
        /// once.
        /// </summary>
        string apiUrl => Settings.GetInstance().ShopApiUrl;
        List<string> rozszerzeniaZdjecList = new List<string>() { ".jpg", ".png", ".gif" };
        /// <summary>
        /// Instance fields, so each BaseLinkerService object has its own buffer and its own limit
        /// of 90.
        /// </summary>
        List<DateTime> requestTimeBuffer = new List<DateTime>();
        int maxRequestNumber = 90;
        #endregion

        #region Public

        /// <summary>
        /// Empty body; the field initializers above still run before it.
        /// </summary>
        public BaseLinkerService()
        { }

        #endregion

        #region Shop

        /// <summary>
        /// Returns order sources flattened into one id-to-name map, or null when the API reports an
        /// error.
        /// </summary>
        private Dictionary<int, string> getOrderSources()
        {
            try
            {
                var client = new RestClient(apiUrl);
                var request = new RestRequest(Method.POST);
                request.AddParameter("token", Settings.GetInstance().ShopApiToken);
                request.AddParameter("method", "getOrderSources");
                apiRequestsWatcher();
                string response = client.Execute(request).Content;
                // Only a shape template for DeserializeAnonymousType: source groups keyed by a
                // string, each mapping numeric ids to names.
                var def = new { sources = new Dictionary<string, Dictionary<int, string>>() };
                // The first pass reads only status and error fields; the typed payload is read
                // only after success is confirmed.
                var restApi = JsonService.Deserialize<BaseLinkerRestResult>(response);
                if (restApi.status == BaseLinkerRestStatusTypeEnum.SUCCESS.ToString())
                {
                    var result = JsonService.DeserializeAnonymousType(response, def);
                    // Drops the group keys and merges all inner maps, e.g.
                    // {"shop":{"1":"A"},"allegro":{"2":"B"}} becomes {1:"A",2:"B"}. If the same id
                    // appears in two groups, ToDictionary throws ArgumentException, which the
                    // catch below logs and rethrows.
                    var sources = result.sources.ToList().Select(x => x.Value).ToList().SelectMany(x => x).ToDictionary(x => x.Key, y => y.Value);
                    Logger.GetInstance().Trace("getOrderSources - pobrano");
                    return sources;
                }
                else
                {
                    Logger.GetInstance().Error($"getOrderSources - wystąpił błąd {restApi.error_message} ({restApi.error_code})");
                    // Callers get null on an API-level error, so they must check for null before
                    // use.
                    return null;
                }
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                // A bare throw keeps the original stack trace after logging.
                throw;
            }
        }


        /// <summary>
        /// Fetches the order extra-field definitions using the same request, status-check and
        /// typed-read steps as getOrderSources, but with no parameters.
        /// </summary>
        private List<ExtraField> getOrderExtraFields()
        {
            try
            {
                var client = new RestClient(apiUrl);
                var request = new RestRequest(Method.POST);
                request.AddParameter("token", Settings.GetInstance().ShopApiToken);
                request.AddParameter("method", "getOrderExtraFields");
                apiRequestsWatcher();
                string response = client.Execute(request).Content;
                // The result is taken from the "extra_fields" array of the response.
                var def = new { extra_fields = new List<ExtraField>() };
                var restApi = JsonService.Deserialize<BaseLinkerRestResult>(response);
                if (restApi.status == BaseLinkerRestStatusTypeEnum.SUCCESS.ToString())
                {
                    var result = JsonService.DeserializeAnonymousType(response, def);
                    var extraFields = result.extra_fields;
                    Logger.GetInstance().Trace("getOrderExtraFields - pobrano");
                    return extraFields;
                }
                else
                {
                    Logger.GetInstance().Error($"getOrderExtraFields - wystąpił błąd {restApi.error_message} ({restApi.error_code})");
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
        /// Fetches the payment history of one order and returns null on an API error status.
        /// </summary>
        private List<Payment> getOrderPaymentsHistory(int order_id)
        {
            try
            {
                var client = new RestClient(apiUrl);
                var request = new RestRequest(Method.POST);
                request.AddParameter("token", Settings.GetInstance().ShopApiToken);
                request.AddParameter("method", "getOrderPaymentsHistory");

                // The anonymous object serializes to {"order_id":123} for order 123. The JSON text
                // is then sent as the single form field "parameters".
                var parameter = JsonService.SerializeObject(new
                {
                     order_id
                });
                request.AddParameter("parameters", parameter);
                // Called after the parameters are built and right before Execute, so each API call
                // goes through it once.
                apiRequestsWatcher();

                string response = client.Execute(request).Content;
                var def = new { payments = new List<Payment>() };
                var restApi = JsonService.Deserialize<BaseLinkerRestResult>(response);
                if (restApi.status == BaseLinkerRestStatusTypeEnum.SUCCESS.ToString())
                {
                    var result = JsonService.DeserializeAnonymousType(response, def);
                    var payments = result.payments;
                    Logger.GetInstance().Trace("getOrderPaymentsHistory - pobrano");
                    return payments;
                }
                else
                {
                    Logger.GetInstance().Error($"getOrderPaymentsHistory - wystąpił błąd {restApi.error_message} ({restApi.error_code})");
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
        /// Fetches a receipt; both ids are sent together in one parameters object, and either may
        /// be null.
        /// </summary>
        private Receipt getReceipt(int? receipt_id, int? order_id)
        {
            try
            {
                var client = new RestClient(apiUrl);
                var request = new RestRequest(Method.POST);
                request.AddParameter("token", Settings.GetInstance().ShopApiToken);
                request.AddParameter("method", "getReceipt");

                var parameter = JsonService.SerializeObject(new
                {
                    order_id,
                    receipt_id
                });
                request.AddParameter("parameters", parameter);
                apiRequestsWatcher();

                string response = client.Execute(request).Content;
                var restApi = JsonService.Deserialize<BaseLinkerRestResult>(response);
                if (restApi.status == BaseLinkerRestStatusTypeEnum.SUCCESS.ToString())
                {
                    // Unlike the other methods, the Receipt is read from the response root rather
                    // than from a named wrapper property.
                    var result = JsonService.Deserialize<Receipt>(response);
                    Logger.GetInstance().Trace("getReceipt - pobrano");
                    return result;
                }
                else
                {
                    Logger.GetInstance().Error($"getReceipt - wystąpił błąd {restApi.error_message} ({restApi.error_code})");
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
        /// Returns the packages of one order, or null on an API error status.
        /// </summary>
        private List<Package> getOrderPackages(int order_id)
        {
            try
            {
                var client = new RestClient(apiUrl);
                var request = new RestRequest(Method.POST);
                request.AddParameter("token", Settings.GetInstance().ShopApiToken);
                request.AddParameter("method", "getOrderPackages");
                var parameter = JsonService.SerializeObject(new
                {
                    order_id
                });
                request.AddParameter("parameters", parameter);
                apiRequestsWatcher();

                string response = client.Execute(request).Content;
                // The result is taken from the "packages" array.
                var def = new { packages = new List<Package>() };
                var restApi = JsonService.Deserialize<BaseLinkerRestResult>(response);
                if (restApi.status == BaseLinkerRestStatusTypeEnum.SUCCESS.ToString())
                {
                    var result = JsonService.DeserializeAnonymousType(response, def);
                    var packages = result.packages;
                    Logger.GetInstance().Trace("getOrderPackages - pobrano");
                    return packages;
                }
                else
                {
                    Logger.GetInstance().Error($"getOrderPackages - wystąpił błąd {restApi.error_message} ({restApi.error_code})");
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

        #region Public


        /// <summary>
        /// Zwraca wszystkie sklepy sparowane z BaseLinkerem
        /// </summary>
        /// <returns>kolekcje z id oraz nazwa sklepu</returns>
        public Dictionary<int, string> PobierzPowiazaneSklepy()
        { 
            // The logger is fetched once and reused for the start message.
            Logger logger = Logger.GetInstance();
            logger.Info("PobierzPowiazaneSklepy - START");
            try
            {
                // Runs before the sources request, so a token failure raises an exception before
                // any call to getOrderSources.
                walidacjaTokenaApi();
                Dictionary<int, string> orderSources = this.getOrderSources();
                // This may be null when BaseLinker answers with a non-success status, because
                // getOrderSources returns null in that case instead of throwing.
                return orderSources;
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
