/*
 * Appends one line per call to a caller-supplied StringBuilder, prefixing the message with the
 * order's id.
 */
using ShopService.Interfaces;
using System;
using System.Text;

namespace ShopService.BaseLinker
{
    public partial class BaseLinkerService : ShopService, IShopService
    {
        private void dodajKomunikatBleduDoTresciEmailZamowienia(Order order, StringBuilder sb, String komunikat)
        {
            // Reassigning the parameter leaves the caller's string unchanged.
            komunikat = String.Format("Zamówienie id={0} - {1}", order.order_id, komunikat);
            sb.AppendLine(komunikat);
        }
    }
}
