/*
 * Holds the shapes exchanged with the BaseLinker API: orders read from the shop, catalogue
 * products, warehouses, price groups, categories, numbering series and receipt lines, plus
 * OrderCreate, which is built from an ERP order for addOrder. Properties carry the API's
 * lower-case field names. OrderCreate copies the header fields one to one and joins street, house
 * and flat into a single address. It gives the date as Unix seconds, asks for an invoice whenever
 * a NIP is given, and turns each document line into an OrderLine.
 */
using Models.DokumentPozycja;
using Models.Zamowienie;
using System.Collections.Generic;
using System.Linq;
using Utilities.ExtentionsMethods;

namespace ShopService.BaseLinker
{
	/// <summary>
	/// An order as getOrders returns it. series_id and document_full_nr are not sent by the shop:
	/// they are filled from the order's receipt.
	/// </summary>
	public class Order
	{
		public int order_id { get; set; }
		public int shop_order_id { get; set; }
		public string order_source { get; set; }
		public string order_source_id { get; set; }
		public int order_status_id { get; set; }
		/// <summary>
		/// Unix seconds; UnixTimeStampToDateTime turns this into local time.
		/// </summary>
		public int date_add { get; set; }
		public int? series_id { get; set; }
		public string document_full_nr { get; set; }
		/// <summary>
		/// An int flag here, while OrderCreate sends want_invoice as a bool.
		/// </summary>
		public int want_invoice { get; set; }
		public string user_login { get; set; }
		public string email { get; set; }
		public string phone { get; set; }
		public string user_comments { get; set; }
		public string admin_comments { get; set; }
		public string currency { get; set; }
		public string payment_method { get; set; }
		public string delivery_method { get; set; }
		public decimal delivery_price { get; set; }
		public string delivery_package_nr { get; set; }
		public string delivery_point_id { get; set; }
		public string delivery_fullname { get; set; }
		public string delivery_company { get; set; }
		public string delivery_address { get; set; }
		public string delivery_postcode { get; set; }
		public string delivery_city { get; set; }
		public string delivery_country { get; set; }
		public string delivery_country_code { get; set; }
		public string invoice_fullname { get; set; }
		public string invoice_company { get; set; }
		public string invoice_nip { get; set; }
		public string invoice_address { get; set; }
		public string invoice_postcode { get; set; }
		public string invoice_city { get; set; }
		public string invoice_country { get; set; }
		public string invoice_country_code { get; set; }
		/// <summary>
		/// Extra field values, keyed by the field's id.
		/// </summary>
		public Dictionary<int, string> custom_extra_fields { get; set; }
		public List<OrderLine> products { get; set; }
	}

	/// <summary>
	/// An ERP order sent to the shop with addOrder.
	/// </summary>
	public class OrderCreate
	{
		/// <summary>
		/// zamowienie and pozycje are used without null checks, so passing null for either one
		/// throws.
		/// </summary>
		public OrderCreate(ZamowienieBase zamowienie, int statusId, List<DokumentPozycjaBase> pozycje)
		{
			order_status_id = statusId;
			// ToUnixTimeSeconds reads an unspecified Data as local time before converting it.
			date_add = zamowienie.Data.ToUnixTimeSeconds();
			currency = zamowienie.Waluta;
			payment_method = zamowienie.FormaPlatnosci;
			user_comments = zamowienie.Opis;
			email = zamowienie.OdbEmail;
			phone = zamowienie.OdbTelefon;
			delivery_method = zamowienie.MetodaDostawy;
			// The explicit cast turns KosztDostawy into the decimal this API field holds.
			delivery_price = (decimal)zamowienie.KosztDostawy;
			delivery_fullname = zamowienie.OdbNazwa;
			delivery_address = adres(zamowienie.OdbUlica, zamowienie.OdbDom, zamowienie.OdbLokal);
			delivery_postcode = zamowienie.OdbKodPocztowy;
			delivery_city = zamowienie.OdbMiasto;
			delivery_country_code = zamowienie.OdbKrajKod;
			invoice_company = zamowienie.PodNazwa;
			invoice_nip = zamowienie.PodNip;
			invoice_address = adres(zamowienie.PodUlica, zamowienie.PodDom, zamowienie.PodLokal);
			invoice_postcode = zamowienie.PodKodPocztowy;
			invoice_city = zamowienie.PodMiasto;
			invoice_country_code = zamowienie.PodKrajKod;
			// Only a null or empty NIP counts as no NIP; a NIP made of spaces still asks for an
			// invoice.
			want_invoice = !string.IsNullOrEmpty(zamowienie.PodNip);
			// One OrderLine per document line, in the same order; an empty pozycje sends an order
			// with no products.
			products = pozycje.Select(x => new OrderLine(x)).ToList();
		}

		/// <summary>
		/// Example: "Polna", "5", "2" gives "Polna 5/2", and an empty lokal gives "Polna 5". All
		/// null gives "", because null concatenates as an empty string and Trim drops the lone
		/// space.
		/// </summary>
		private static string adres(string ulica, string dom, string lokal) =>
			(ulica + " " + dom + (string.IsNullOrEmpty(lokal) ? "" : "/" + lokal)).Trim();

		public int order_status_id { get; set; }
		public int date_add { get; set; }
		public string currency { get; set; }
		public string payment_method { get; set; }
		public string user_comments { get; set; }
		public string email { get; set; }
		public string phone { get; set; }
		public string delivery_method { get; set; }
		public decimal delivery_price { get; set; }
		public string delivery_fullname { get; set; }
		public string delivery_address { get; set; }
		public string delivery_postcode { get; set; }
		public string delivery_city { get; set; }
		public string delivery_country_code { get; set; }
		public string invoice_company { get; set; }
		public string invoice_nip { get; set; }
		public string invoice_address { get; set; }
		public string invoice_postcode { get; set; }
		public string invoice_city { get; set; }
		public string invoice_country_code { get; set; }
		public bool want_invoice { get; set; }
		public List<OrderLine> products { get; set; }
	}

	/// <summary>
	/// A catalogue entry of getInventoryProductsList.
	/// </summary>
	public class GetProduct
	{
		public int id { get; set; }
		public string sku { get; set; }
		public string name { get; set; }
		public string ean { get; set; }
	}

	public class Warehouse
	{
		public int warehouse_id { get; set; }
		public string name { get; set; }
	}

	public class PriceGroup
	{
		public int price_group_id { get; set; }
		public string name { get; set; }
		public string currency { get; set; }
	}

	public class Category
	{
		public int category_id { get; set; }
		public string name { get; set; }
		/// <summary>
		/// Id of the parent category, which links the categories into a tree.
		/// </summary>
		public int parent_id { get; set; }
	}

	/// <summary>
	/// A numbering series of getSeries; format holds %N where the document number stands.
	/// </summary>
	public class Series
	{
		public int id { get; set; }
		public string type { get; set; }
		public string name { get; set; }
		/// <summary>
		/// Example: format "FV/%N" with document number 15 reads "FV/15".
		/// </summary>
		public string format { get; set; }
	}

	/// <summary>
	/// One line of a receipt: name, product codes, gross price, tax rate and quantity.
	/// </summary>
	public class ReceiptLine
	{
		public string name { get; set; }
		public string sku { get; set; }
		public string ean { get; set; }
		public decimal price_brutto { get; set; }
		public decimal tax_rate { get; set; }
		public decimal quantity { get; set; }
	}
}
