// Stand-in for the BaseLinker REST API (connector.php), which this machine cannot reach.
// A loopback HTTP server answering POSTed form fields token/method/parameters (JSON) for the methods
// the integration posts. It keeps the catalogue (inventories, categories, manufacturers, products with
// prices, stock, images and variants), orders, statuses, invoices, packages, receipts, payments and
// extra fields as data: in memory from data.json beside the program, or, with --data, in that file,
// loaded at start (seeded from data.json when it does not exist yet) and saved after every change.
// Usage: BaseLinker [--port N] [--data file.json] [--token T]; prints "LISTENING <url>" when ready.
using System.Net;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;

// Runs a local, single-process imitation of the BaseLinker connector over plain HTTP on the
// loopback address rather than the public HTTPS service. It reads "--key value" argument pairs,
// takes a free port when none is given, and answers every request from one in-memory Shop that is
// guarded by a single lock.
var opt = new Dictionary<string, string>();
for (int i = 0; i + 1 < args.Length; i += 2) opt[args[i].TrimStart('-')] = args[i + 1];
int port = opt.TryGetValue("port", out var p) ? int.Parse(p) : 0;
if (port == 0) { var l = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0); l.Start(); port = ((IPEndPoint)l.LocalEndpoint).Port; l.Stop(); }
string dataPath = opt.TryGetValue("data", out var d) ? d : null, seedPath = Path.Combine(AppContext.BaseDirectory, "data.json");
var shop = new Shop(JsonNode.Parse(File.ReadAllText(File.Exists(dataPath) ? dataPath : seedPath)).AsObject(), dataPath);
if (opt.TryGetValue("token", out var t)) shop.Token = t;

var listener = new HttpListener();
listener.Prefixes.Add($"http://127.0.0.1:{port}/");
listener.Start();
Console.WriteLine($"LISTENING http://127.0.0.1:{port}/connector.php");
while (true)
{
    var ctx = listener.GetContext();
    ThreadPool.QueueUserWorkItem(_ =>
    {
        string body;
        using (var r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) body = r.ReadToEnd();
        var form = System.Web.HttpUtility.ParseQueryString(body);
        string answer;
        lock (shop)
        {
            // Only the "token" form field is checked here. This stub ignores the X-BLToken request
            // header that the public API uses, and it applies no request-rate limit.
            answer = shop.Handle(form["token"], form["method"], form["parameters"]);
            if (!(form["method"] ?? "").StartsWith("get")) shop.Save();
        }
        var bytes = Encoding.UTF8.GetBytes(answer);
        ctx.Response.ContentType = "application/json; charset=utf-8";
        ctx.Response.OutputStream.Write(bytes);
        ctx.Response.Close();
    });
}

class ApiError(string code, string message) : Exception(message) { public string Code = code; }

/// <summary>Rows keyed by id, handing out the next id on insert.</summary>
class Table : SortedDictionary<int, JsonObject>
{
    public int Next = 1;
    public Table(JsonNode seed, string idField, JsonNode next)
    {
        foreach (var row in seed?.AsArray() ?? new JsonArray()) { var o = row.AsObject(); this[Shop.Int(o[idField])] = o; }
        if (Count > 0) Next = Keys.Max() + 1;
        Next = Math.Max(Next, Shop.Int(next));
    }
    public JsonObject Insert(string idField, JsonObject row) { row[idField] = Next; this[Next++] = row; return row; }
    public JsonObject Find(JsonNode id, string error) => TryGetValue(Shop.Int(id), out var row) ? row : throw new ApiError(error, $"{error}: {id?.ToJsonString()}");
}

class Shop
{
    public string Token;
    readonly JsonObject data;
    readonly string file;
    readonly Dictionary<string, Table> tables = new();
    readonly Table categories, manufacturers, products, orders, invoices, packages, receipts, payments, journal, productLogs;
    static readonly JsonSerializerOptions json = new() { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
    static readonly JsonNodeOptions caseless = new() { PropertyNameCaseInsensitive = true };

    public Shop(JsonObject seed, string file)
    {
        data = seed;
        this.file = file;
        Token = (string)seed["token"];
        categories = Load("categories", "category_id");
        manufacturers = Load("manufacturers", "manufacturer_id");
        products = Load("products", "id");
        orders = Load("orders", "order_id");
        invoices = Load("invoices", "invoice_id");
        packages = Load("packages", "package_id");
        receipts = Load("receipts", "receipt_id");
        payments = Load("payments", "payment_id");
        journal = Load("journal", "log_id");
        productLogs = Load("product_logs", "log_id");
    }

    Table Load(string name, string idField) => tables[name] = new(data[name], idField, data["next_ids"]?[name]);

    /// <summary>Writes everything to the data file (when there is one), each table with the next id it hands out.</summary>
    public void Save()
    {
        if (file == null) return;
        var all = (JsonObject)data.DeepClone();
        var next = new JsonObject();
        foreach (var (name, table) in tables) { all[name] = new JsonArray(table.Values.Select(r => r.DeepClone()).ToArray()); next[name] = table.Next; }
        all["next_ids"] = next;
        File.WriteAllText(file + ".tmp", all.ToJsonString(json));
        File.Move(file + ".tmp", file, true);
    }

    public static int Int(JsonNode n) => n switch
    {
        null => 0,
        JsonValue v when v.TryGetValue(out int i) => i,
        JsonValue v when v.TryGetValue(out long l) => (int)l,
        JsonValue v when v.TryGetValue(out double x) => (int)x,
        JsonValue v when v.TryGetValue(out string s) => string.IsNullOrEmpty(s) ? 0 : int.Parse(s),
        _ => throw new ApiError("ERROR_BAD_PARAMETER", "Not a number: " + n.ToJsonString())
    };
    static decimal Dec(JsonNode n) => n is JsonValue v && v.TryGetValue(out string s) ? decimal.Parse(s, System.Globalization.CultureInfo.InvariantCulture) : n?.GetValue<decimal>() ?? 0;
    static long Now => DateTimeOffset.UtcNow.ToUnixTimeSeconds();
    static JsonObject Obj(JsonNode n) => n as JsonObject ?? new JsonObject();
    static JsonArray List(IEnumerable<JsonObject> rows, params string[] fields) =>
        new(rows.Select(r => (JsonNode)(fields.Length == 0 ? r.DeepClone() : new JsonObject(fields.Select(f => KeyValuePair.Create(f, r[f]?.DeepClone()))))).ToArray());
    JsonObject Inventory(JsonNode id) => data["inventories"].AsArray().Select(x => x.AsObject()).FirstOrDefault(x => Int(x["inventory_id"]) == Int(id))
        ?? throw new ApiError("ERROR_INVENTORY_ID", "Inventory not found");

    public string Handle(string token, string method, string parameters)
    {
        JsonObject result;
        try
        {
            if (token != Token) throw new ApiError("ERROR_BAD_TOKEN", "Invalid user token");
            var p = string.IsNullOrWhiteSpace(parameters) ? new JsonObject() : JsonNode.Parse(parameters, caseless).AsObject();
            result = Call(method, p);
            result.Insert(0, "status", "SUCCESS");
        }
        catch (ApiError e) { result = new JsonObject { ["status"] = "ERROR", ["error_code"] = e.Code, ["error_message"] = e.Message }; }
        catch (Exception e) when (e is JsonException or FormatException or InvalidOperationException)
        { result = new JsonObject { ["status"] = "ERROR", ["error_code"] = "ERROR_BAD_PARAMETERS", ["error_message"] = e.Message }; }
        return result.ToJsonString(json);
    }

    JsonObject Call(string method, JsonObject p)
    {
        switch (method)
        {
            case "getInventories": return new() { ["inventories"] = data["inventories"].DeepClone() };
            case "getInventoryPriceGroups": Inventory(p["inventory_id"]); return new() { ["price_groups"] = data["price_groups"].DeepClone() };
            case "getInventoryWarehouses": Inventory(p["inventory_id"]); return new() { ["warehouses"] = data["warehouses"].DeepClone() };
            case "getOrderStatusList": return new() { ["statuses"] = data["statuses"].DeepClone() };
            case "getOrderSources": return new() { ["sources"] = data["sources"].DeepClone() };
            case "getOrderExtraFields": return new() { ["extra_fields"] = data["extra_fields"].DeepClone() };
            case "getSeries": return new() { ["series"] = data["series"].DeepClone() };
            case "getInventoryCategories":
                Inventory(p["inventory_id"]);
                return new() { ["categories"] = List(categories.Values.Where(c => Int(c["inventory_id"]) == Int(p["inventory_id"])), "category_id", "name", "parent_id") };
            case "addInventoryCategory": return AddCategory(p);
            case "deleteInventoryCategory":
                {
                    int id = Int(categories.Find(p["category_id"], "ERROR_CATEGORY_ID")["category_id"]);
                    categories.Remove(id);
                    foreach (var c in categories.Values.Where(c => Int(c["parent_id"]) == id)) c["parent_id"] = 0;
                    foreach (var x in products.Values.Where(x => Int(x["category_id"]) == id)) x["category_id"] = 0;
                    return new();
                }
            case "addInventoryManufacturer":
                {
                    if (string.IsNullOrEmpty((string)p["name"])) throw new ApiError("ERROR_MANUFACTURER_NAME", "Manufacturer name is empty");
                    var m = Int(p["manufacturer_id"]) > 0 ? manufacturers.Find(p["manufacturer_id"], "ERROR_MANUFACTURER_ID")
                        : manufacturers.Values.FirstOrDefault(x => (string)x["name"] == (string)p["name"]) ?? manufacturers.Insert("manufacturer_id", new());
                    m["name"] = (string)p["name"];
                    return new() { ["manufacturer_id"] = Int(m["manufacturer_id"]) };
                }
            case "getInventoryManufacturers": return new() { ["manufacturers"] = List(manufacturers.Values, "manufacturer_id", "name") };
            case "addInventoryProduct": return AddProduct(p);
            case "updateInventoryProductsPrices": return UpdateProducts(p, "prices", 2, k => (data["price_groups"].AsArray().Any(g => Int(g["price_group_id"]) == Int(JsonValue.Create(k)))));
            case "updateInventoryProductsStock": return UpdateProducts(p, "stock", 1, k => Inventory(p["inventory_id"])["warehouses"].AsArray().Any(w => (string)w == k));
            case "getInventoryProductsList":
                {
                    int inv = Int(Inventory(p["inventory_id"])["inventory_id"]), page = Math.Max(1, Int(p["page"]));
                    var list = new JsonObject();
                    foreach (var x in products.Values.Where(x => Int(x["inventory_id"]) == inv && Int(x["parent_id"]) == 0
                        && (p["filter_id"] == null || Int(p["filter_id"]) == Int(x["id"]))
                        && (p["filter_category_id"] == null || Int(p["filter_category_id"]) == Int(x["category_id"]))
                        && (p["filter_ean"] == null || (string)p["filter_ean"] == (string)x["ean"])
                        && (p["filter_sku"] == null || (string)p["filter_sku"] == (string)x["sku"])).Skip((page - 1) * 1000).Take(1000))
                        list[x["id"].ToString()] = new JsonObject { ["id"] = Int(x["id"]), ["ean"] = (string)x["ean"], ["sku"] = (string)x["sku"], ["name"] = (string)x["text_fields"]?["name"], ["prices"] = x["prices"].DeepClone(), ["stock"] = x["stock"].DeepClone() };
                    return new() { ["products"] = list };
                }
            case "getInventoryProductsData":
                {
                    Inventory(p["inventory_id"]);
                    var list = new JsonObject();
                    foreach (var id in (p["products"] as JsonArray ?? new JsonArray()).Select(Int).Distinct().Where(products.ContainsKey))
                    {
                        var x = (JsonObject)products[id].DeepClone();
                        x.Remove("id"); x.Remove("inventory_id");
                        var variants = new JsonObject();
                        foreach (var v in products.Values.Where(v => Int(v["parent_id"]) == id))
                            variants[v["id"].ToString()] = new JsonObject { ["name"] = (string)v["text_fields"]?["name"], ["sku"] = (string)v["sku"], ["ean"] = (string)v["ean"], ["prices"] = v["prices"].DeepClone(), ["stock"] = v["stock"].DeepClone() };
                        x["variants"] = variants;
                        list[id.ToString()] = x;
                    }
                    return new() { ["products"] = list };
                }
            case "getInventoryProductLogs":
                {
                    var types = (p["log_types"] as JsonArray)?.Select(Int).ToList();
                    var logs = productLogs.Values.Where(l => Int(l["product_id"]) == Int(p["product_id"]) && Int(l["date"]) >= Int(p["date_from"]))
                        .Select(l => new JsonObject { ["profile"] = "API", ["date"] = Int(l["date"]), ["time"] = DateTimeOffset.FromUnixTimeSeconds(Int(l["date"])).LocalDateTime.ToString("yyyy-MM-dd HH:mm:ss"),
                            ["entries"] = new JsonArray(l["entries"].AsArray().Where(e => types == null || types.Contains(Int(e["type"]))).Select(e => e.DeepClone()).ToArray()) })
                        .Where(l => l["entries"].AsArray().Count > 0);
                    return new() { ["logs"] = new JsonArray(logs.ToArray()) };
                }
            case "addOrder": return AddOrder(p);
            case "getOrders":
                {
                    bool unconfirmed = p["get_unconfirmed_orders"]?.GetValue<bool>() ?? false;
                    var found = orders.Values.Where(o => p["order_id"] != null ? Int(o["order_id"]) == Int(p["order_id"]) :
                        (unconfirmed || o["confirmed"].GetValue<bool>())
                        && Int(o["date_add"]) >= Int(p["date_from"]) && Int(o["date_confirmed"]) >= Int(p["date_confirmed_from"])
                        && Int(o["order_id"]) > Int(p["id_from"])
                        && (p["status_id"] == null || Int(o["order_status_id"]) == Int(p["status_id"]))
                        && (p["filter_email"] == null || (string)o["email"] == (string)p["filter_email"]))
                        .OrderBy(o => Int(p["date_confirmed_from"] != null ? o["date_confirmed"] : o["date_add"])).ThenBy(o => Int(o["order_id"])).Take(100).ToList();
                    var list = List(found);
                    if (!(p["include_custom_extra_fields"]?.GetValue<bool>() ?? false)) foreach (var o in list) o.AsObject().Remove("custom_extra_fields");
                    return new() { ["orders"] = list };
                }
            case "setOrderStatus":
                {
                    var o = orders.Find(p["order_id"], "ERROR_ORDER_NOT_FOUND");
                    if (!data["statuses"].AsArray().Any(s => Int(s["id"]) == Int(p["status_id"]))) throw new ApiError("ERROR_STATUS_ID", "Status not found");
                    o["order_status_id"] = Int(p["status_id"]); o["date_in_status"] = Now;
                    Log(18, o, Int(p["status_id"]));
                    return new();
                }
            case "setOrderFields":
                {
                    var o = orders.Find(p["order_id"], "ERROR_ORDER_NOT_FOUND");
                    foreach (var (k, v) in p.ToList())
                    {
                        if (k == "order_id" || v == null) continue;
                        if (k == "custom_extra_fields")
                            foreach (var (fk, fv) in v.AsObject())
                            {
                                if (!data["extra_fields"].AsArray().Any(f => f["extra_field_id"].ToString() == fk)) throw new ApiError("ERROR_EXTRA_FIELD_ID", "Extra field not found: " + fk);
                                o["custom_extra_fields"][fk] = fv?.DeepClone();
                            }
                        else if (o.ContainsKey(k) && k != "products") o[k] = v.DeepClone();
                    }
                    Log(16, o, 0);
                    return new();
                }
            case "getOrderPaymentsHistory":
                orders.Find(p["order_id"], "ERROR_ORDER_NOT_FOUND");
                return new() { ["payments"] = List(payments.Values.Where(x => Int(x["order_id"]) == Int(p["order_id"])), "paid_before", "paid_after", "total_price", "currency", "external_payment_id", "date", "comment") };
            case "getReceipt":
                {
                    var r = receipts.Values.FirstOrDefault(x => p["receipt_id"] != null ? Int(x["receipt_id"]) == Int(p["receipt_id"]) : Int(x["order_id"]) == Int(p["order_id"]))
                        ?? throw new ApiError("ERROR_RECEIPT_NOT_FOUND", "Receipt not found");
                    return (JsonObject)r.DeepClone();
                }
            case "createPackageManual":
                {
                    var o = orders.Find(p["order_id"], "ERROR_ORDER_NOT_FOUND");
                    if (string.IsNullOrEmpty((string)p["package_number"])) throw new ApiError("ERROR_PACKAGE_NUMBER", "Package number is empty");
                    var pk = packages.Insert("package_id", new() { ["order_id"] = Int(o["order_id"]), ["courier_package_nr"] = (string)p["package_number"], ["courier_inner_number"] = "",
                        ["courier_code"] = (string)p["courier_code"] ?? "", ["courier_other_name"] = "", ["tracking_status_date"] = Int(p["pickup_date"]), ["tracking_delivery_days"] = 0, ["tracking_status"] = 0 });
                    o["delivery_package_nr"] = (string)p["package_number"];
                    Log(9, o, Int(pk["package_id"]));
                    return new() { ["package_id"] = Int(pk["package_id"]) };
                }
            case "getOrderPackages":
                orders.Find(p["order_id"], "ERROR_ORDER_NOT_FOUND");
                return new() { ["packages"] = List(packages.Values.Where(x => Int(x["order_id"]) == Int(p["order_id"])), "package_id", "courier_package_nr", "courier_inner_number", "courier_code", "courier_other_name", "tracking_status_date", "tracking_delivery_days", "tracking_status") };
            case "addInvoice": return AddInvoice(p);
            case "addOrderInvoiceFile":
                {
                    var inv = invoices.Find(p["invoice_id"], "ERROR_INVOICE_NOT_FOUND");
                    string file = (string)p["file"] ?? "";
                    if (file.StartsWith("data:")) { if (!Encoding.ASCII.GetString(Convert.FromBase64String(file[5..])).StartsWith("%PDF")) throw new ApiError("ERROR_FILE", "File is not a PDF"); }
                    else if (!file.StartsWith("url:")) throw new ApiError("ERROR_FILE", "File must start with data: or url:");
                    inv["file"] = file; inv["external_invoice_number"] = (string)p["external_invoice_number"] ?? "";
                    return new();
                }
            case "getInvoices":
                {
                    var found = invoices.Values.Where(x => (p["invoice_id"] == null || Int(x["invoice_id"]) == Int(p["invoice_id"])) && (p["order_id"] == null || Int(x["order_id"]) == Int(p["order_id"]))
                        && Int(x["date_add"]) >= Int(p["date_from"]) && Int(x["invoice_id"]) > Int(p["id_from"]) && (p["series_id"] == null || Int(x["series_id"]) == Int(p["series_id"]))).Take(100)
                        .Select(x => { var c = (JsonObject)x.DeepClone(); c.Remove("file"); return c; });
                    return new() { ["invoices"] = new JsonArray(found.ToArray()) };
                }
            case "getJournalList":
                {
                    var types = (p["logs_types"] as JsonArray)?.Select(Int).ToList();
                    return new() { ["logs"] = List(journal.Values.Where(l => Int(l["log_id"]) > Int(p["last_log_id"]) && (types == null || types.Contains(Int(l["log_type"])))
                        && (p["order_id"] == null || Int(l["order_id"]) == Int(p["order_id"])))) };
                }
            default: throw new ApiError("ERROR_UNKNOWN_METHOD", "Unknown method: " + method);
        }
    }

    void Log(int type, JsonObject order, int objectId) =>
        journal.Insert("log_id", new() { ["log_type"] = type, ["order_id"] = Int(order["order_id"]), ["object_id"] = objectId, ["date"] = Now });

    JsonObject AddCategory(JsonObject p)
    {
        int inv = Int(Inventory(p["inventory_id"])["inventory_id"]);
        if (string.IsNullOrEmpty((string)p["name"])) throw new ApiError("ERROR_CATEGORY_NAME", "Category name is empty");
        if (Int(p["parent_id"]) != 0) categories.Find(p["parent_id"], "ERROR_CATEGORY_PARENT_ID");
        var c = Int(p["category_id"]) > 0 ? categories.Find(p["category_id"], "ERROR_CATEGORY_ID") : categories.Insert("category_id", new() { ["inventory_id"] = inv });
        c["name"] = (string)p["name"]; c["parent_id"] = Int(p["parent_id"]);
        return new() { ["category_id"] = Int(c["category_id"]) };
    }

    JsonObject AddProduct(JsonObject p)
    {
        int inv = Int(Inventory(p["inventory_id"])["inventory_id"]);
        if (Int(p["category_id"]) > 0) categories.Find(p["category_id"], "ERROR_CATEGORY_ID");
        if (Int(p["manufacturer_id"]) > 0) manufacturers.Find(p["manufacturer_id"], "ERROR_MANUFACTURER_ID");
        if (Int(p["parent_id"]) > 0 && Int(products.Find(p["parent_id"], "ERROR_PRODUCT_PARENT_ID")["parent_id"]) > 0) throw new ApiError("ERROR_PRODUCT_PARENT_ID", "A variant cannot have variants");
        bool created = !(Int(p["product_id"]) > 0);
        var x = created ? products.Insert("id", new() { ["inventory_id"] = inv, ["parent_id"] = 0, ["ean"] = "", ["sku"] = "", ["tax_rate"] = 0, ["category_id"] = 0, ["manufacturer_id"] = 0,
                ["text_fields"] = new JsonObject(), ["prices"] = new JsonObject(), ["stock"] = new JsonObject(), ["images"] = new JsonObject() })
            : products.Find(p["product_id"], "ERROR_PRODUCT_ID");
        var entries = new JsonArray();
        if (created) entries.Add(new JsonObject { ["type"] = 3, ["info"] = "" });
        foreach (var (k, v) in p.ToList())
        {
            if (v == null || k is "inventory_id" or "product_id" or "variants" or "links") continue;
            string key = k.ToLowerInvariant();
            if (key is "text_fields" or "prices" or "stock")
            {
                foreach (var (fk, fv) in v.AsObject()) x[key][fk] = fv?.DeepClone();
                entries.Add(new JsonObject { ["type"] = key == "text_fields" ? 5 : key == "prices" ? 2 : 1, ["info"] = v.ToJsonString() });
            }
            else if (key == "images")
            {
                var images = v is JsonArray a ? a.Select((img, i) => (i.ToString(), (string)img)) : v.AsObject().Select(kv => (kv.Key, (string)kv.Value));
                foreach (var (pos, img) in images.Where(i => Int(JsonValue.Create(i.Item1)) < 16))
                {
                    if (img is null or "url:" or "") x["images"].AsObject().Remove(pos);
                    else if (img.StartsWith("data:")) { Convert.FromBase64String(img[5..]); x["images"][pos] = img; }
                    else if (img.StartsWith("url:")) x["images"][pos] = img[4..];
                    else throw new ApiError("ERROR_IMAGES", "Image must start with url: or data:");
                }
                entries.Add(new JsonObject { ["type"] = 8, ["info"] = "" });
            }
            else x[key] = v.DeepClone();
        }
        productLogs.Insert("log_id", new() { ["product_id"] = Int(x["id"]), ["date"] = Now, ["entries"] = entries });
        return new() { ["product_id"] = Int(x["id"]), ["warnings"] = new JsonObject() };
    }

    JsonObject UpdateProducts(JsonObject p, string field, int logType, Func<string, bool> keyValid)
    {
        Inventory(p["inventory_id"]);
        int counter = 0;
        var warnings = new JsonObject();
        foreach (var (pid, values) in Obj(p["products"]))
        {
            if (!products.TryGetValue(Int(JsonValue.Create(pid)), out var x)) { warnings[pid] = "Product not found"; continue; }
            var bad = values.AsObject().Select(kv => kv.Key).FirstOrDefault(k => !keyValid(k));
            if (bad != null) { warnings[pid] = $"Unknown {field} key {bad}"; continue; }
            foreach (var (k, v) in values.AsObject()) x[field][k] = v?.DeepClone();
            productLogs.Insert("log_id", new() { ["product_id"] = Int(x["id"]), ["date"] = Now, ["entries"] = new JsonArray(new JsonObject { ["type"] = logType, ["info"] = values.ToJsonString() }) });
            counter++;
        }
        return new() { ["counter"] = counter, ["warnings"] = warnings };
    }

    static readonly string[] orderTexts = { "external_order_id", "order_source", "order_source_info", "user_login", "phone", "email", "user_comments", "admin_comments", "currency",
        "payment_method", "delivery_method", "delivery_fullname", "delivery_company", "delivery_address", "delivery_postcode", "delivery_city", "delivery_state", "delivery_country",
        "delivery_country_code", "delivery_point_id", "delivery_point_name", "delivery_point_address", "delivery_point_postcode", "delivery_point_city", "delivery_package_module",
        "delivery_package_nr", "invoice_fullname", "invoice_company", "invoice_nip", "invoice_address", "invoice_postcode", "invoice_city", "invoice_state", "invoice_country",
        "invoice_country_code", "extra_field_1", "extra_field_2", "order_page" };

    JsonObject AddOrder(JsonObject p)
    {
        if (!data["statuses"].AsArray().Any(s => Int(s["id"]) == Int(p["order_status_id"]))) throw new ApiError("ERROR_STATUS_ID", "Status not found");
        var o = new JsonObject();
        foreach (var f in orderTexts) o[f] = (string)p[f]?.ToString() ?? "";
        if (o["order_source"].ToString() == "") o["order_source"] = "personal";
        o["order_source_id"] = Int(p["custom_source_id"]);
        o["shop_order_id"] = 0;
        o["order_status_id"] = Int(p["order_status_id"]);
        o["confirmed"] = true;
        o["date_add"] = Int(p["date_add"]) > 0 ? Int(p["date_add"]) : Now;
        o["date_confirmed"] = o["date_add"].DeepClone();
        o["date_in_status"] = Now;
        o["want_invoice"] = p["want_invoice"] is JsonValue w && (w.TryGetValue(out bool b) ? b : Int(w) == 1) ? "1" : "0";
        o["payment_method_cod"] = "0";
        o["payment_done"] = Dec(p["paid"]);
        o["delivery_price"] = Dec(p["delivery_price"]);
        o["custom_extra_fields"] = Obj(p["custom_extra_fields"]).DeepClone();
        var lines = new JsonArray();
        int line = 1 + orders.Values.SelectMany(x => x["products"].AsArray()).Select(l => Int(l["order_product_id"])).DefaultIfEmpty().Max();
        foreach (var l in p["products"] as JsonArray ?? new JsonArray())
        {
            var c = (JsonObject)l.DeepClone();
            c["order_product_id"] = line++;
            foreach (var f in new[] { "storage", "product_id", "variant_id", "name", "attributes", "sku", "ean", "location", "auction_id" }) c[f] = c[f]?.ToString() ?? "";
            c["storage_id"] = Int(c["storage_id"]);
            lines.Add(c);
        }
        o["products"] = lines;
        orders.Insert("order_id", o);
        if (Dec(p["paid"]) > 0)
            payments.Insert("payment_id", new() { ["order_id"] = Int(o["order_id"]), ["paid_before"] = "0", ["paid_after"] = Dec(p["paid"]).ToString(System.Globalization.CultureInfo.InvariantCulture),
                ["total_price"] = Dec(p["paid"]).ToString(System.Globalization.CultureInfo.InvariantCulture), ["currency"] = o["currency"].ToString(), ["external_payment_id"] = "", ["date"] = Now.ToString(), ["comment"] = "" });
        Log(1, o, 0);
        return new() { ["order_id"] = Int(o["order_id"]) };
    }

    JsonObject AddInvoice(JsonObject p)
    {
        var o = orders.Find(p["order_id"], "ERROR_ORDER_NOT_FOUND");
        var s = data["series"].AsArray().FirstOrDefault(x => Int(x["id"]) == Int(p["series_id"]) && (string)x["type"] == "INVOICE") ?? throw new ApiError("ERROR_SERIES_ID", "Invoice series not found");
        var now = DateTime.Now;
        int n = 1 + invoices.Values.Count(x => Int(x["series_id"]) == Int(s["id"]) && Int(x["year"]) == now.Year);
        var items = new JsonArray();
        decimal brutto = 0, netto = 0;
        void Item(string name, string sku, string ean, decimal price, int tax, decimal qty, int shipment)
        {
            decimal net = Math.Round(price / (1 + Math.Max(tax, 0) / 100m), 2);
            brutto += price * qty; netto += net * qty;
            items.Add(new JsonObject { ["name"] = name, ["sku"] = sku, ["ean"] = ean, ["price_brutto"] = price, ["price_netto"] = net, ["tax_rate"] = tax, ["quantity"] = qty, ["is_shipment"] = shipment });
        }
        foreach (var l in o["products"].AsArray()) Item((string)l["name"], (string)l["sku"], (string)l["ean"], Dec(l["price_brutto"]), Int(l["tax_rate"]), Dec(l["quantity"]), 0);
        if (Dec(o["delivery_price"]) > 0) Item((string)o["delivery_method"], "", "", Dec(o["delivery_price"]), 23, 1, 1);
        var inv = invoices.Insert("invoice_id", new()
        {
            ["order_id"] = Int(o["order_id"]), ["series_id"] = Int(s["id"]), ["type"] = "normal",
            ["number"] = ((string)s["format"]).Replace("%N", n.ToString()).Replace("%M", now.Month.ToString("00")).Replace("%Y", now.Year.ToString()),
            ["year"] = now.Year, ["month"] = now.Month, ["sub_id"] = n, ["postfix"] = "", ["date_add"] = Now, ["date_sell"] = Now, ["date_pay_to"] = Now,
            ["currency"] = o["currency"].DeepClone(), ["total_price_brutto"] = brutto, ["total_price_netto"] = netto,
            ["invoice_fullname"] = o["invoice_fullname"].DeepClone(), ["invoice_company"] = o["invoice_company"].DeepClone(), ["invoice_nip"] = o["invoice_nip"].DeepClone(),
            ["invoice_address"] = o["invoice_address"].DeepClone(), ["invoice_city"] = o["invoice_city"].DeepClone(), ["invoice_postcode"] = o["invoice_postcode"].DeepClone(),
            ["invoice_country"] = o["invoice_country"].DeepClone(), ["invoice_country_code"] = o["invoice_country_code"].DeepClone(), ["seller"] = "", ["payment"] = o["payment_method"].DeepClone(),
            ["correcting_to_invoice_id"] = 0, ["correcting_reason"] = "", ["correcting_items"] = false, ["correcting_data"] = false, ["external_invoice_number"] = "", ["items"] = items
        });
        Log(7, o, Int(inv["invoice_id"]));
        return new() { ["invoice_id"] = Int(inv["invoice_id"]) };
    }
}
