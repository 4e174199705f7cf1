/*
 * Data shapes for requests to and responses from the BaseLinker service, with snake_case property
 * names. A few constructors and converters fill them from ERP records (waybills, document lines,
 * goods), and invoice data can be mapped into an order. CreatePackage, OrderLine and Product read
 * their source objects only once, in the constructor, so later changes to the ERP record are not
 * reflected. Product also reads the shared Settings instance at construction. Most other classes
 * only carry values.
 */
using Models;
using Models.DokumentPozycja;
using Models.ListPrzewozowy;
using Models.Towar;
using System;
using System.Collections.Generic;
using System.Linq;
using Utilities.ExtentionsMethods;

namespace ShopService.BaseLinker
{
    public class CreatePackage
	{
        public CreatePackage()
		{ }

        /// <summary>
        /// Copies the shop order id, courier and waybill number from the ERP waybill. pickup_date
        /// is the local time at construction, converted to seconds with the project's
        /// ToUnixTimeSeconds extension.
        /// </summary>
        public CreatePackage(ListPrzewozowyBase listPrzewozowy)
		{
            order_id = listPrzewozowy.ESL_ZamShopID;
            courier_code = listPrzewozowy.Kurier;
            package_number = listPrzewozowy.NrListuPrzewozowego;
            pickup_date = DateTime.Now.ToUnixTimeSeconds();
        }

        public int order_id { get; set; }
        public string courier_code { get; set; }
        public string package_number { get; set; }
        public int pickup_date { get; set; }
    }

	/// <summary>
	/// The numbers are set explicitly, so reordering or inserting names does not change the value
	/// any member stands for.
	/// </summary>
	public enum BaseLinkerLogTypeEnum
	{
		OrderCreation = 1,
		OrderConfirmation = 2,
		PaymentOfTheOrder = 3,
		RemovalOfOrderInvoiceReceipt = 4,
		MergingTheOrders = 5,
		SplittingTheOrder = 6,
		IssuingAnInvoice = 7,
		IssuingReceipt = 8,
		PackageCreation = 9,
		DeletingPackage = 10,
		EditingDeliveryData = 11,
		AddingProductToAnOrder = 12,
		EditingTheProductInTheOrder = 13,
		RemovingTheProductFromTheOrder = 14,
		AddingBuyerToBlacklist = 15,
		EditingOrderData = 16,
		CopyingAnOrder = 17,
		OrderStatusChange = 18,
		InvoiceDeletion = 19,
		ReceiptDeletion = 20,
	}

	public class GetOrderRequestData
	{
		/// <summary>
		/// Defaults to true, so a request made with the parameterless constructor also covers
		/// unconfirmed orders.
		/// </summary>
		public bool get_unconfirmed_orders { get; set; } = true;

		public bool include_custom_extra_fields { get; set; } = false;

		public GetOrderRequestData() { }

		/// <summary>
		/// A request for a single order turns unconfirmed orders off. The filters other than
		/// order_id stay null.
		/// </summary>
		public GetOrderRequestData(int? order_id)
		{
			this.order_id = order_id;
			this.get_unconfirmed_orders = false;
		}

		/// <summary>
		/// The first argument is stored in date_from, not in date_confirmed_from, so
		/// date_confirmed_from stays null with this constructor.
		/// </summary>
		public GetOrderRequestData(int? date_confirmed_from, int? status_id, bool get_unconfirmed_orders)
		{
			this.date_from = date_confirmed_from;
			this.status_id = status_id;
			this.get_unconfirmed_orders = get_unconfirmed_orders;
		}

		public int? order_id { get; set; }
		public int? date_confirmed_from { get; set; }
		public int? date_from { get; set; }
		public int? status_id { get; set; }
	}

	public class InventoryResponse
	{
		public int inventory_id { get; set; }
		public string name { get; set; }
		public string description { get; set; }
		public List<string> languages { get; set; }
		public string default_language { get; set; }
		public List<int> price_groups { get; set; }
		public int default_price_group { get; set; }
		public List<string> warehouses { get; set; }
		public string default_warehouse { get; set; }
		public bool reservations { get; set; }
		public bool is_default { get; set; }
	}

	public class Invoice
	{
		public int invoice_id { get; set; }
		public int order_id { get; set; }
		public string type { get; set; }
		public string number { get; set; }
		public int year { get; set; }
		public int month { get; set; }
		public int sub_id { get; set; }
		public string postfix { get; set; }
		public int date_add { get; set; }
		public int date_sell { get; set; }
		public int date_pay_to { get; set; }
		public string currency { get; set; }
		public decimal total_price_brutto { get; set; }
		public decimal total_price_netto { get; set; }
		public string invoice_fullname { get; set; }
		public string invoice_company { get; set; }
		public string invoice_nip { get; set; }
		public string invoice_address { get; set; }
		public string invoice_city { get; set; }
		public string invoice_postcode { get; set; }
		public string invoice_country { get; set; }
		public string invoice_country_code { get; set; }
		public string seller { get; set; }
		public string payment { get; set; }
		public int correcting_to_invoice_id { get; set; }
		public string correcting_reason { get; set; }
		public bool correcting_items { get; set; }
		public bool correcting_data { get; set; }
		public string external_invoice_number { get; set; }
		public string exchange_currency { get; set; }
		public decimal? exchange_rate { get; set; }
		public string exchange_date { get; set; }
		public string exchange_info { get; set; }
		public int? external_id { get; set; }
		public List<Item> items { get; set; }

		/// <summary>
		/// Carries over only the order id, currency, payment method, invoice address block and
		/// lines. Number, dates and totals are not copied. items must be non-null, because Select
		/// on a null list throws.
		/// </summary>
		public Order Invoice2Order()
		{
			Order order = new Order
			{
				order_id = order_id,
				currency = currency,
				payment_method = payment,
				invoice_fullname = invoice_fullname,
				invoice_company = invoice_company,
				invoice_nip = invoice_nip,
				invoice_address = invoice_address,
				invoice_city = invoice_city,
				invoice_postcode = invoice_postcode,
				invoice_country_code = invoice_country_code,
				invoice_country = invoice_country,
				products = items.Select(x => x.Item2OrderLine()).ToList()
			};

			return order;
		}
	}

	public class Item
	{
		public string name { get; set; }
		public string sku { get; set; }
		public string ean { get; set; }
		public decimal price_brutto { get; set; }
		public decimal price_netto { get; set; }
		public int tax_rate { get; set; }
		public decimal quantity { get; set; }
		public int is_shipment { get; set; }

		/// <summary>
		/// price_netto is not copied. product_id keeps OrderLine's default of "0".
		/// </summary>
		public OrderLine Item2OrderLine()
		{
			OrderLine orderLine = new OrderLine
			{
				name = name,
				sku = sku,
				ean = ean,
				price_brutto = price_brutto,
				tax_rate = tax_rate,
				quantity = quantity,
				is_shipment = is_shipment
			};

			return orderLine;
		}
	}

	public class Manufacturer
	{
		public int manufacturer_id { get; set; }

		public string name { get; set; }
	}

	public class OrderFields
	{
		public OrderFields() { }

		public OrderFields(int order_id, string extra_field_1)
		{
			this.order_id = order_id;
			this.extra_field_1 = extra_field_1;
		}

		/// <summary>
		/// Ids 1 and 2 go to the two fixed extra fields, and a repeated 1 or 2 keeps the last
		/// value. Any other id goes into custom_extra_fields, which is created only on first need.
		/// A repeated id there throws from Dictionary.Add. Example: [(1,"a"),(7,"b")] gives
		/// extra_field_1="a", extra_field_2=null and custom_extra_fields={7:"b"}. A null list
		/// throws on ForEach.
		/// </summary>
		public OrderFields(int order_id, List<(int, string)> fields)
		{
			this.order_id = order_id;
			fields.ForEach(field =>
			{
				if (field.Item1 == 1) extra_field_1 = field.Item2;
				else if (field.Item1 == 2) extra_field_2 = field.Item2;
				else
				{
					if (this.custom_extra_fields == null) this.custom_extra_fields = new Dictionary<int, string>();
					this.custom_extra_fields.Add(field.Item1, field.Item2);
				}
			});

		}

		public int order_id { get; set; }
		/// <summary>
		/// These default to null, so fields with no input value stay null.
		/// </summary>
		public string extra_field_1 { get; set; } = null;
		public string extra_field_2 { get; set; } = null;
		public Dictionary<int, string> custom_extra_fields { get; set; } = null;
	}

	public class OrderLog
	{
		public int log_id { get; set; }
		public int log_type { get; set; }
		public int order_id { get; set; }
		public int object_id { get; set; }
		public int date { get; set; }
	}

	public class OrderLine
	{
		public OrderLine() { }

		/// <summary>
		/// The ERP line's shop product id is turned into a string for product_id. Name, code, EAN,
		/// gross price, VAT rate (cast to int) and quantity are copied.
		/// </summary>
		public OrderLine(DokumentPozycjaBase zamPozycja)
		{
			product_id = zamPozycja.TwrShopId.ToString();
			this.name = zamPozycja.Nazwa;
			this.sku = zamPozycja.Kod;
			this.ean = zamPozycja.EAN;
			this.price_brutto = zamPozycja.Brutto;
			this.tax_rate = (int)zamPozycja.StawkaVat;
			this.quantity = zamPozycja.Ilosc;
			// Storage is set only when the line has a shop warehouse id. Then storage is "db" and
			// storage_id is that id; otherwise both remain null.
			if (zamPozycja.MagShopId != null)
			{
				this.storage_id = zamPozycja.MagShopId.Value;
				this.storage = "db";
			}
		}

		public string storage { get; set; }
		public int? storage_id { get; set; }
		public int order_product_id { get; set; }
		public string variant_id { get; set; }
		public string name { get; set; }
		public string attributes { get; set; }
		public string sku { get; set; }
		public string ean { get; set; }
		public string auction_id { get; set; }
		public decimal price_brutto { get; set; }
		public int tax_rate { get; set; }
		public decimal quantity { get; set; }
		public double weight { get; set; }
		/// <summary>
		/// "0" is the value a line gets when no product id is assigned, as in Item2OrderLine.
		/// </summary>
		public string product_id { get; set; } = "0";
		public int is_shipment { get; set; }
	}

	public class OrderSource
	{
		public Dictionary<string, Dictionary<string, string>> sources { get; set; }
	}

	public class Package
	{
		public string package_id { get; set; }
		public string courier_package_nr { get; set; }
		public string courier_inner_number { get; set; }
		public string courier_code { get; set; }
		public string courier_other_name { get; set; }
		public string tracking_status_date { get; set; }
		public string tracking_delivery_days { get; set; }
		public string tracking_status { get; set; }
	}

	public class Payment
	{
		public string paid_before { get; set; }
		public string paid_after { get; set; }
		public string total_price { get; set; }
		public string date { get; set; }
		public string currency { get; set; }
		public string external_payment_id { get; set; }
		public string comment { get; set; }
	}

	public class ProductImages
	{
		public ProductImages() { }

		public ProductImages(int inventory_id, int product_id)
		{
			this.inventory_id = inventory_id;
			this.product_id = product_id;
		}

		/// <summary>
		/// A null image list is replaced by an empty one, so images is never null after this
		/// constructor.
		/// </summary>
		public ProductImages(int inventory_id, int product_id, List<string> images)
		{
			this.inventory_id = inventory_id;
			this.product_id = product_id;
			this.images = images ?? new List<string>();
		}

		public int inventory_id { get; set; }
		public int product_id { get; set; }
		/// <summary>
		/// The initializer gives the parameterless and two-argument constructors an empty list as
		/// well.
		/// </summary>
		public List<string> images { get; set; } = new List<string>();
	}

	public class Product
	{
		public Product() { }

		/// <summary>
		/// Copies identifiers, codes, tax rate, dimensions, weight and parent id straight from the
		/// ERP goods record. It then builds text_fields from scratch. Prices and Variants are left
		/// null.
		/// </summary>
		public Product(TowarBase towarErp, int inventory_id)
		{
			Settings settings = Settings.GetInstance();

			this.inventory_id = inventory_id;
			this.product_id = towarErp.ShopId;
			this.sku = towarErp.Kod;
			this.ean = towarErp.EAN;
			this.tax_rate = towarErp.StawkaVat;
			this.manufacturer_id = towarErp.ProducentShopId;
			this.category_id = towarErp.GrupaShopId;
			this.width = towarErp.Szerokosc;
			this.height = towarErp.Wysokosc;
			this.length = towarErp.Dlugosc;
			this.weight = towarErp.Waga;
			this.parent_id = towarErp.RepShopId;
			text_fields = new Dictionary<string, object>();
			// The name is added only when it is non-empty. The description is added when the
			// setting allows and it is not null, since null means the shop's own is left as it is.
			if (!string.IsNullOrEmpty(towarErp.Nazwa)) text_fields.Add("name", towarErp.Nazwa);
			if (!settings.PrzesTowOpisTowaruNieWysylaj && towarErp.Opis != null) text_fields.Add("description", towarErp.Opis);
			// Each translation adds keys of the form "name|<Kraj>" and "description|<Kraj>". Two
			// translations with the same Kraj make Add throw. Unlike the main description, a
			// translated description is added even when it is null.
			if (towarErp.TlumaczeniaList != null && towarErp.TlumaczeniaList.Count > 0)
			{
				towarErp.TlumaczeniaList.ForEach(tlumaczenie =>
				{
					text_fields.Add($"name|{tlumaczenie.Kraj}", tlumaczenie.TwrNazwa);
					text_fields.Add($"description|{tlumaczenie.Kraj}", tlumaczenie.TwrOpis);
				});
			}
		}

		/// <summary>
		/// Replaces any existing "features" entry rather than adding a second one. text_fields must
		/// already exist: after the parameterless constructor it is null, and this call throws.
		/// </summary>
		public void SetFeatures(Dictionary<string, string> features)
		{
			if (text_fields.ContainsKey("features")) text_fields["features"] = features;
			else text_fields.Add("features", features);
		}

		public int inventory_id { get; set; }
		public int? product_id { get; set; }
		public string ean { get; set; }
		public string sku { get; set; }
		public decimal? tax_rate { get; set; }
		public int? manufacturer_id { get; set; }
		public int? category_id { get; set; }
		public int? parent_id { get; set; }
		public decimal? width { get; set; }
		public decimal? height { get; set; }
		public decimal? length { get; set; }
		public decimal? weight { get; set; }
		/// <summary>
		/// Values are typed object so that one dictionary can hold both plain strings and the
		/// features dictionary.
		/// </summary>
		public Dictionary<string, object> text_fields { get; set; }

		/// <summary>
		/// Keyed by int.
		/// </summary>
		public Dictionary<int, decimal> Prices { get; set; }

		/// <summary>
		/// Keyed by int.
		/// </summary>
		public Dictionary<int, Variants> Variants { get; set; }
	}

	public class Variants
	{
		public string name { get; set; }
		public string ean { get; set; }
		public string sku { get; set; }
	}

	class ProductLog
	{
		public string time { get; set; }
		public List<Entry> entries { get; set; }
	}

	public class Entry
	{
		public int type { get; set; }
		public string info { get; set; }
	}

	public class Receipt
	{
		public int receipt_id { get; set; }
		public int series_id { get; set; }
		public string receipt_full_nr { get; set; }
		public int year { get; set; }
		public int month { get; set; }
		public int sub_id { get; set; }
		public int order_id { get; set; }
		public int date_add { get; set; }
		public string payment_method { get; set; }
		public string nip { get; set; }
		public decimal total_price_brutto { get; set; }
		public string external_receipt_number { get; set; }
		public string exchange_currency { get; set; }
		public decimal? exchange_rate { get; set; }
		public string exchange_date { get; set; }
		public string exchange_info { get; set; }
		public List<ReceiptLine> items { get; set; }
	}

	public class Status
	{
		public int id { get; set; }
		public string name { get; set; }
		public string name_for_customer { get; set; }
		public string color { get; set; }
	}

	/// <summary>
	/// With no explicit values, SUCCESS is 0 and ERROR is 1.
	/// </summary>
	public enum BaseLinkerRestStatusTypeEnum
	{
		SUCCESS,
		ERROR
	}

	public class UpdateProductsStockResult
	{
		/// <summary>
		/// This is a public field, not a property like the other members.
		/// </summary>
		public Dictionary<int, string> warnings;
		public int counter { get; set; }
	}
}
