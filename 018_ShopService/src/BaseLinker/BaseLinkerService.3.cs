using ApiBuilder;
using ApiNORBEZA;
using ApiKlient;
using ApiKlient.Dokumenty;
using ApiKlient.Uzytkownicy;
using ApiMiniWMS;
using DaneFirmyLib;
using DaneKontrahentaLib;
using Interfaces.BaseLinker;
using Models;
using Models.BaseLinker;
using MojaKlasaLib.Firmy;
using MojaKlasaLib.Sprzedaz;
using MojaKlasaLibrary;
using Newtonsoft.Json;
using OptimaFunctions;
using RestSharp;
using ShopService.Dao;
using ShopService.Interfaces;
using ShopService.Komponenty;
using ShopService.ResponseObjects;
using ShopService.Shipments;
using ShopService.Utils;
using ShopUtilities;
using SqlExecutor;
using SqlGenerator;
using Statements;
using Statements.Conditions;
using System;
using System.Text;
using Utilities;
using Utilities.Czesci;
using WindowsFormsControlLibrary.Towar.TowarPole;

namespace ShopService.BaseLinker
{
    public partial class BaseLinkerService : ShopService, IShopService
    {
        /// <summary>
        /// Appends one line per failed order to the notification e-mail body in sb. The parameter
        /// komunikat is overwritten locally, so the caller's string is unchanged.
        /// </summary>
        private void dodajKomunikatBleduDoTresciEmailZamowienia(Order order, StringBuilder sb, String komunikat)
        {
            // Prefixes the order id so each line stays traceable, e.g. order_id 1234 and "brak
            // towaru" give "Zamówienie id=1234 - brak towaru".
            komunikat = String.Format("Zamówienie id={0} - {1}", order.order_id, komunikat);
            sb.AppendLine(komunikat);
        }
    }
}
