// Stands in for the licensing service's management REST API, which cannot be had here, so that the
// SoldeRo library's jobs, its example and its tests run on this machine. An ASP.NET Core minimal API
// on 127.0.0.1 that serves the paths the library calls under /api/v1/ (and HEAD / for IsOnline):
//   dotnet run --project stubs -- --urls http://127.0.0.1:5080 --key <api-key> --data stubs/data.json
// It keeps its records in memory, one JsonObject per record and one collection per resource (the
// names of the paths), loaded at start from the data file; every call reads and changes them, and a
// call that fails changes nothing. JSON field names are those of the library's DTOs.
using System.Security.Cryptography;
using System.Text.Json;
using System.Text.Json.Nodes;

var builder = WebApplication.CreateBuilder(args);
builder.Logging.SetMinimumLevel(LogLevel.Warning).AddFilter("Microsoft.Hosting.Lifetime", LogLevel.Information);
if (string.IsNullOrEmpty(builder.Configuration["urls"])) builder.WebHost.UseUrls("http://127.0.0.1:5080");
var apiKey = builder.Configuration["key"];
if (string.IsNullOrEmpty(apiKey))
{
    Console.Error.WriteLine("usage: SoldeRoStub --urls http://127.0.0.1:<port> --key <api-key> [--data <file.json>]");
    return 2;
}
var dataFile = builder.Configuration["data"] ?? Path.Combine(AppContext.BaseDirectory, "data.json");
var store = new Store(JsonNode.Parse(File.ReadAllText(dataFile)) as JsonObject
    ?? throw new InvalidDataException($"{dataFile} must hold one JSON object of collections."));

var app = builder.Build();
app.MapMethods("/", ["HEAD"], () => Results.Ok());
app.MapMethods("/api/v1/{**path}", ["GET", "POST", "PATCH", "DELETE"], async (HttpContext http, string? path) =>
{
    var auth = http.Request.Headers.Authorization.ToString();
    if (auth != "Api-Key " + apiKey)
        return Store.Error(401, auth.Length == 0 ? "missing_headers" : "invalid_api_key",
            "Send the header 'Authorization: Api-Key <key>' with the key this service was started with.");
    var text = await new StreamReader(http.Request.Body).ReadToEndAsync();
    var query = http.Request.Query.ToDictionary(q => q.Key, q => q.Value.ToString());
    lock (store) return store.Handle(http.Request.Method, path ?? "", query, text);
});
app.Run();
return 0;

/// <summary>An error reply: {"status", "code", "message"}, as the library's ErrorDto reads it.</summary>
sealed class ApiError(int status, string code, string message) : Exception(message)
{
    public int Status { get; } = status;
    public string Code { get; } = code;
}

/// <summary>One call: the id from the path (0 when none), the query and the JSON body.</summary>
sealed record Req(long Id, Dictionary<string, string> Query, JsonObject Body)
{
    public string? Q(string key) => Query.TryGetValue(key, out var v) && v.Length > 0 ? v : null;
}

/// <summary>
/// What a collection serves and how its records hang together. Verbs: L list, C create, G get one,
/// P patch, D delete. Links name fields that hold ids of other records (an array holds several):
/// flag 'e' shows the linked record in place of the id, 'c' deletes this record with the linked
/// one (otherwise the id is dropped). Children are shown as arrays of the records that point back.
/// </summary>
sealed record Spec(string Verbs, string[] Required, (string Field, string Target, string Flags)[] Links,
    (string Name, string Child, string Fk)[] Children);

sealed class Store
{
    static readonly Dictionary<string, Spec> Specs = new()
    {
        ["products"] = new("L", [], [], [("product_features", "product-features", "product"),
            ("custom_fields", "product-custom-fields", "product"), ("installation_files", "installation-files", "product")]),
        ["product-features"] = new("LCPD", ["product", "code", "feature_type"], [("product", "products", "c")], []),
        ["product-custom-fields"] = new("LGCPD", ["product", "name"], [("product", "products", "c")], []),
        ["installation-files"] = new("LC", ["product"], [("product", "products", "c")], []),
        ["licenses"] = new("LPD", [], [("product", "products", "e"), ("customer", "customers", "e"),
            ("license_users", "license-users", "e"), ("order", "orders", ""), ("order_item", "order-items", "")],
            [("product_features", "license-features", "license"), ("custom_fields", "license-custom-fields", "license")]),
        ["license-features"] = new("", [], [("license", "licenses", "c"), ("product_feature", "product-features", "ec")], []),
        ["license-users"] = new("LP", [], [], []),
        ["license-custom-fields"] = new("LCPD", ["license", "product_custom_field"],
            [("license", "licenses", "c"), ("product_custom_field", "product-custom-fields", "c")], []),
        ["license-activation-histories"] = new("L", [], [("license", "licenses", "c"), ("device", "devices", "ec")], []),
        ["license-histories"] = new("L", [], [("license", "licenses", "c"), ("license_user", "license-users", "e"),
            ("device", "devices", "ec")], []),
        ["devices"] = new("L", [], [("license", "licenses", "ec")], [("device_variables", "device-variables", "device")]),
        ["device-variables"] = new("LCPD", ["device", "variable"], [("device", "devices", "c")], []),
        ["customers"] = new("LCPD", ["email"], [("customer_account", "customer-accounts", "")], []),
        ["clabels"] = new("LCPD", ["label"], [], []),
        ["customerclabels"] = new("CD", ["customer", "customer_label"], [("customer", "customers", "c"), ("customer_label", "clabels", "c")], []),
        ["customer-accounts"] = new("LCPD", ["name"], [], []),
        ["orders"] = new("LGP", [], [("customer", "customers", "e"), ("customer_account", "customer-accounts", ""), ("managers", "license-users", "")],
            [("order_items", "order-items", "order")]),
        ["order-items"] = new("", [], [("order", "orders", "c"), ("product_id", "products", "")], [("licenses", "licenses", "order_item")]),
    };

    static readonly JsonSerializerOptions Plain = new() { Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
    static readonly string[] Ops = ["exact", "iexact", "contains", "icontains", "startswith", "in", "isnull", "gt", "gte", "lt", "lte"];
    static readonly Comparer<string?> Cmp = Comparer<string?>.Create((a, b) =>
        a == null || b == null ? (a == null ? 1 : 0) - (b == null ? 1 : 0)
        : double.TryParse(a, out var x) && double.TryParse(b, out var y) ? x.CompareTo(y) : string.CompareOrdinal(a, b));

    JsonObject root;
    readonly Dictionary<string, long> lastId = [];
    readonly HashSet<string> issuedKeys = [];
    readonly Dictionary<string, Func<Req, JsonNode?>> actions = [];
    readonly Dictionary<string, HashSet<string>> fieldNames = [];

    public Store(JsonObject data)
    {
        root = data;
        foreach (var (name, _) in data)
            if (!Specs.ContainsKey(name)) throw new InvalidDataException($"The data file names an unknown collection '{name}'.");
        foreach (var (col, spec) in Specs)
            foreach (var verb in spec.Verbs)
                actions[verb switch { 'L' => $"GET {col}", 'C' => $"POST {col}", 'G' => $"GET {col}/#", 'P' => $"PATCH {col}/#", _ => $"DELETE {col}/#" }] = verb switch
                {
                    'L' => r => List(col, r.Query),
                    'C' => r => Create(col, r.Body),
                    'G' => r => Render(col, Find(col, r.Id)),
                    'P' => r => Patch(col, Find(col, r.Id), r.Body),
                    _ => r => { Remove(col, Find(col, r.Id)); return null; },
                };
        AddLicenseActions();
        AddOrderActions();
        AddOtherActions();
    }

    // ---- the request path: auth is checked by the caller; a failed call restores the store ----

    public IResult Handle(string method, string path, Dictionary<string, string> query, string text)
    {
        var snapshot = root.DeepClone();
        try
        {
            var body = string.IsNullOrWhiteSpace(text) ? new JsonObject()
                : JsonNode.Parse(text) as JsonObject ?? throw Bad("The request body must be a JSON object.");
            var seg = path.Trim('/').Split('/');
            long id = seg.Length > 1 && long.TryParse(seg[1], out var n) ? n : 0;
            var key = method + " " + string.Join('/', seg.Select((s, i) => i == 1 && id > 0 ? "#" : s));
            if (!actions.TryGetValue(key, out var act)) throw new ApiError(404, "not_found", $"No endpoint {method} /api/v1/{path}.");
            var reply = act(new Req(id, query, body));
            int status = reply == null ? 204 : method == "POST" && seg.Length == 1 ? 201 : 200;
            return reply == null ? Results.StatusCode(status) : Results.Content(reply.ToJsonString(Plain), "application/json", null, status);
        }
        catch (Exception e)
        {
            root = (JsonObject)snapshot;
            var (status, code) = e switch { ApiError a => (a.Status, a.Code), JsonException => (400, "missing_parameters"), _ => (500, "server_error") };
            return Error(status, code, e.Message);
        }
    }

    public static IResult Error(int status, string code, string message) =>
        Results.Content(new JsonObject { ["status"] = status, ["code"] = code, ["message"] = message }.ToJsonString(Plain), "application/json", null, status);

    static ApiError Bad(string message, string code = "missing_parameters") => new(400, code, message);

    // ---- records ----

    JsonArray Coll(string col) => root[col] as JsonArray ?? (JsonArray)(root[col] = new JsonArray());
    IEnumerable<JsonObject> All(string col) => Coll(col).OfType<JsonObject>();
    JsonObject? Get(string col, long id) => id > 0 ? All(col).FirstOrDefault(r => Id(r) == id) : null;
    JsonObject Find(string col, long id) => Get(col, id) ?? throw new ApiError(404, "not_found", $"There is no {col} record {id}.");
    IEnumerable<JsonObject> Where(string col, string field, long id) => All(col).Where(r => Id(r[field]) == id);
    JsonObject? ByField(string col, string field, string? value) =>
        value == null ? null : All(col).FirstOrDefault(r => string.Equals(Text(r[field]), value, StringComparison.OrdinalIgnoreCase));

    static string Now() => DateTime.UtcNow.ToString("O");
    static long Id(JsonNode? n) => n is JsonObject o ? Id(o["id"]) : long.TryParse(Text(n), out var id) ? id : 0;
    static List<long> Ids(JsonNode? n) => n is JsonArray a ? a.Select(Id).Where(i => i > 0).ToList() : Id(n) > 0 ? [Id(n)] : [];
    static string? Text(JsonNode? n) => n is JsonObject o ? Text(o["id"]) : n is JsonValue ? n.ToString() : null;
    static bool Blank(JsonNode? n) => Text(n) is null or "" or "0";
    static JsonArray Arr(IEnumerable<JsonNode?> items) => new(items.ToArray());
    static IEnumerable<JsonObject> Objects(JsonNode? n) => (n as JsonArray)?.OfType<JsonObject>() ?? [];
    static JsonObject Msg(string text) => new() { ["message"] = text };
    static void AddId(JsonArray ids, long id) { if (!Ids(ids).Contains(id)) ids.Add(id); }
    static void TakeId(JsonArray ids, long id, string error) => ids.Remove(ids.FirstOrDefault(n => Id(n) == id) ?? throw Bad(error));
    static JsonArray ArrayIn(JsonObject o, string key) => o[key] as JsonArray ?? (JsonArray)(o[key] = new JsonArray());
    static JsonObject Without(JsonObject o, params string[] keys)
    {
        var copy = (JsonObject)o.DeepClone();
        foreach (var k in keys) copy.Remove(k);
        return copy;
    }

    JsonObject Add(string col, JsonObject rec)
    {
        var id = lastId[col] = Math.Max(lastId.GetValueOrDefault(col), All(col).Select(r => Id(r)).DefaultIfEmpty(0).Max()) + 1;
        rec["id"] = id;
        rec["created_at"] ??= Now();
        rec["updated_at"] = Now();
        Coll(col).Add(rec);
        return rec;
    }

    /// <summary>Copies the body's fields onto the record; ids in link fields must name records.</summary>
    void Assign(string col, JsonObject rec, JsonObject body)
    {
        foreach (var (key, value) in body.ToList())
        {
            // The library's serializer writes null for members it leaves unset: null means "not given".
            if (key is "id" or "include_metadata_string" || value == null) continue;
            var link = Specs[col].Links.FirstOrDefault(l => l.Field == key);
            if (link.Target != null && value is JsonValue && Blank(value)) continue;   // and 0 for an id it leaves unset
            if (link.Target != null && Ids(value).FirstOrDefault(i => Get(link.Target, i) == null) is > 0 and var missing)
                throw Bad($"{key}: there is no {link.Target} record {missing}.");
            rec[key] = value?.DeepClone();
            if (key == "metadata") rec["metadata_string"] = value?.DeepClone();   // the replies carry metadata_string
        }
        rec["updated_at"] = Now();
    }

    JsonObject Create(string col, JsonObject body)
    {
        if (Specs[col].Required.FirstOrDefault(f => Blank(body[f])) is { } missing) throw Bad($"{missing} is required.");
        var rec = Add(col, new JsonObject());
        Assign(col, rec, body);
        return Render(col, rec);
    }

    JsonObject Patch(string col, JsonObject rec, JsonObject body)
    {
        if (col == "licenses" && body["product_features"] is JsonArray features)
        {
            foreach (var f in features.OfType<JsonObject>())
            {
                var pf = Feature(rec, Text(f["product_feature"]));
                var lf = Where("license-features", "license", Id(rec)).FirstOrDefault(x => Id(x["product_feature"]) == Id(pf))
                    ?? Add("license-features", new JsonObject { ["license"] = Id(rec), ["product_feature"] = Id(pf), ["max_consumption"] = 0, ["total_consumptions"] = 0 });
                Assign("license-features", lf, Without(f, "product_feature"));
            }
            body.Remove("product_features");
        }
        Assign(col, rec, body);
        return Render(col, rec);
    }

    /// <summary>Deletes the record and what hangs on it ('c' links); other links to it are dropped.</summary>
    void Remove(string col, JsonObject rec)
    {
        long id = Id(rec);
        Coll(col).Remove(rec);
        foreach (var (other, spec) in Specs)
            foreach (var (field, target, flags) in spec.Links.Where(l => l.Target == col))
                foreach (var r in All(other).ToList())
                    if (r[field] is JsonArray a) foreach (var n in a.Where(n => Id(n) == id).ToList()) a.Remove(n);
                    else if (Id(r[field]) == id) { if (flags.Contains('c')) Remove(other, r); else r.Remove(field); }
    }

    /// <summary>The record as the library's DTO reads it: linked records and children in place.</summary>
    JsonObject Render(string col, JsonObject rec)
    {
        var o = Without(rec, "password");
        long id = Id(rec);
        foreach (var (field, target, _) in Specs[col].Links.Where(l => l.Flags.Contains('e')))
            if (o[field] is JsonArray a) o[field] = Arr(Ids(a).Select(i => Get(target, i)).OfType<JsonObject>().Select(r => Render(target, r)));
            else if (Get(target, Id(o[field])) is { } linked) o[field] = Render(target, linked);
            else o.Remove(field);
        foreach (var (name, child, fk) in Specs[col].Children)
            o[name] = Arr(Where(child, fk, id).Select(r => Render(child, r)));
        switch (col)
        {
            case "licenses":
                o["status"] = Text(rec["enabled"]) == "false" ? "Disabled"
                    : DateTime.TryParse(Text(rec["validity_period"]), out var until) && until < DateTime.UtcNow ? "Expired"
                    : Text(rec["active"]) == "true" ? "Active" : "Inactive";
                o["order_store_id"] = Get("orders", Id(rec["order"]))?["store_id"]?.DeepClone();
                break;
            case "orders" when o["customer"] is JsonObject c:
                foreach (var (to, from) in new[] { ("email", "email"), ("first_name", "first_name"), ("last_name", "last_name"),
                    ("company", "company_name"), ("phone", "phone"), ("reference", "reference") })
                    o["customer_" + to] = c[from]?.DeepClone();
                break;
            case "customers":
                var labels = Where("customerclabels", "customer", id).Select(l => (l, label: Get("clabels", Id(l["customer_label"]))))
                    .Where(x => x.label != null).Select(x => new JsonObject { ["id"] = Id(x.l), ["label_id"] = Id(x.label),
                        ["label"] = x.label!["label"]?.DeepClone(), ["color"] = x.label["color"]?.DeepClone() }).ToList();
                o["labels"] = Arr(labels);
                o["clabels"] = Arr(labels.Select(l => (JsonNode?)Id(l["label_id"])));
                o["clabels_all"] = string.Join(",", labels.Select(l => Text(l["label"])));
                o["total_orders"] = Where("orders", "customer", id).Count();
                o["total_licenses"] = Where("licenses", "customer", id).Count();
                break;
            case "customer-accounts":
                o["customers_count"] = Where("customers", "customer_account", id).Count();
                break;
        }
        return o;
    }

    // ---- lists: filters name record fields (Django style: a__b follows a into b, a__icontains ...) ----

    List<JsonObject> Query(string col, Dictionary<string, string> query)
    {
        var recs = All(col).Select(r => Render(col, r)).ToList();
        var names = fieldNames.TryGetValue(col, out var seen) ? seen : fieldNames[col] = [];
        names.UnionWith(recs.SelectMany(r => r.Select(f => f.Key)));
        foreach (var (key, want) in query)
        {
            if (key is "limit" or "offset" or "order_by" or "include_metadata_string") continue;
            var path = key.Split("__").ToList();
            var op = path.Count > 1 && Ops.Contains(path[^1]) ? path[^1] : "exact";
            if (op != "exact" || path[^1] == "exact") path.RemoveAt(path.Count - 1);
            // A name that no record of the collection has held, and that is not derived, is refused.
            var cut = path[0].IndexOf('_');
            if (!names.Contains(path[0]) && Derived(col, path[0], new JsonObject()) == null && !(cut > 0 && names.Contains(path[0][..cut])))
                throw Bad($"A list of {col} cannot be filtered by '{key}'.");
            recs = recs.Where(r => Keep(Walk(col, r, path, 0).Select(Text).ToList(), op, want)).ToList();
        }
        if (query.TryGetValue("order_by", out var orderBy))
            foreach (var key in orderBy.Split(',', StringSplitOptions.RemoveEmptyEntries).Reverse())
            {
                var path = key.TrimStart('-').Split("__").ToList();
                Func<JsonObject, string?> by = r => Walk(col, r, path, 0).Select(Text).FirstOrDefault();
                recs = (key.StartsWith('-') ? recs.OrderByDescending(by, Cmp) : recs.OrderBy(by, Cmp)).ToList();
            }
        return recs;
    }

    JsonObject List(string col, Dictionary<string, string> query)
    {
        var recs = Query(col, query);
        int Num(string k) => query.TryGetValue(k, out var s) && int.TryParse(s, out var n) && n > 0 ? n : 0;
        var page = recs.Skip(Num("offset"));
        if (Num("limit") > 0) page = page.Take(Num("limit"));
        return new JsonObject { ["count"] = recs.Count, ["results"] = Arr(page) };
    }

    /// <summary>
    /// The values at a path from a record of col. Arrays fan out; a link field leads into the
    /// linked records; derived names are computed; "date" cuts a timestamp to its day; a name that
    /// is not there is tried as two joined by '_' (order__store_id -> order_store_id) or split at
    /// the first '_' (customer_email -> customer, email).
    /// </summary>
    IEnumerable<JsonNode?> Walk(string? col, JsonNode? n, List<string> p, int i)
    {
        if (n is JsonArray a) return a.SelectMany(e => Walk(col, e, p, i));
        if (i == p.Count) return [n];
        if (n is JsonValue && p[i] == "date") return Walk(null, JsonValue.Create(new string(n.ToString().Take(10).ToArray())), p, i + 1);
        if (n is not JsonObject o) return [];
        if (i + 1 < p.Count && o.ContainsKey(p[i] + "_" + p[i + 1])) return Walk(null, o[p[i] + "_" + p[i + 1]], p, i + 2);
        if (o.ContainsKey(p[i])) return Into(col == null ? null : Specs[col].Links.FirstOrDefault(l => l.Field == p[i]).Target, o[p[i]], p, i + 1);
        if (col != null && Derived(col, p[i], o) is var (target, values)) return values.SelectMany(v => Into(target, v, p, i + 1));
        var cut = p[i].IndexOf('_');
        return cut > 0 && o.ContainsKey(p[i][..cut]) ? Walk(col, o, [.. p.Take(i), p[i][..cut], p[i][(cut + 1)..], .. p.Skip(i + 1)], i) : [];
    }

    /// <summary>On from a field's value: into the records of target when it links there and the path goes on.</summary>
    IEnumerable<JsonNode?> Into(string? target, JsonNode? value, List<string> p, int i) => target != null && i < p.Count
        ? Ids(value).Select(id => Get(target, id)).SelectMany(r => Walk(target, r, p, i)) : Walk(null, value, p, i);

    /// <summary>
    /// Names that lists filter on but records don't hold, computed from the record: the values, and
    /// the collection they are ids of when a path may go on into it. Null for any other name.
    /// </summary>
    (string? Target, IEnumerable<JsonNode?> Values)? Derived(string col, string name, JsonObject r) => (col, name) switch
    {
        ("customers", "name") => (null, [$"{Text(r["first_name"])} {Text(r["last_name"])}"]),
        ("customers", "account") => ("customer-accounts", [r["customer_account"]]),
        ("customers", "license") => (null, Where("licenses", "customer", Id(r)).Select(l => l["id"])),
        // A label matches by its id or its name.
        ("customers", "label") => (null, Where("customerclabels", "customer", Id(r)).Select(l => Get("clabels", Id(l["customer_label"])))
            .OfType<JsonObject>().SelectMany(l => new[] { l["id"], l["label"] })),
        ("licenses", "company") => (null, [Get("products", Id(r["product"]))?["company"]]),
        ("licenses", "is_any_floating") => (null, [Text(r["is_floating"]) == "true" || Text(r["is_floating_cloud"]) == "true"]),
        ("license-users", "phone") => (null, [r["phone_number"]]),
        ("license-users", "managing_orders") => (null, All("orders").Where(o => Ids(o["managers"]).Contains(Id(r))).Select(o => o["id"])),
        _ => null,
    };

    static bool Keep(List<string?> values, string op, string want) => op == "isnull"
        ? values.All(string.IsNullOrEmpty) == want.Equals("true", StringComparison.OrdinalIgnoreCase)
        : values.Any(v => v != null && op switch
        {
            "contains" or "icontains" => v.Contains(want, StringComparison.OrdinalIgnoreCase),
            "startswith" => v.StartsWith(want, StringComparison.Ordinal),
            "in" => want.Split(',').Contains(v, StringComparer.OrdinalIgnoreCase),
            "gt" => Cmp.Compare(v, want) > 0,
            "gte" => Cmp.Compare(v, want) >= 0,
            "lt" => Cmp.Compare(v, want) < 0,
            "lte" => Cmp.Compare(v, want) <= 0,
            _ => v.Equals(want, StringComparison.OrdinalIgnoreCase),
        });

    // ---- the specific actions ----

    string NewKey()
    {
        string key;
        do key = string.Join('-', RandomNumberGenerator.GetString("ABCDEFGHJKLMNPQRSTUVWXYZ23456789", 16).Chunk(4).Select(c => new string(c)));
        while (!issuedKeys.Add(key) || ByField("licenses", "license_key", key) != null);
        return key;
    }

    JsonObject Feature(JsonObject license, string? codeOrId) =>
        Where("product-features", "product", Id(license["product"])).FirstOrDefault(f => Text(f["code"]) == codeOrId || Text(f["id"]) == codeOrId)
        ?? throw Bad($"The license's product has no feature '{codeOrId}'.", "unsupported_product_feature");

    /// <summary>The license user with that email, made when new; a new user without a password gets one.</summary>
    (JsonObject User, string? NewPassword) User(JsonObject u)
    {
        var email = Text(u["email"]) ?? throw Bad("email is required.");
        string? generated = null;
        var user = ByField("license-users", "true_email", email) ?? Add("license-users", new JsonObject
        {
            ["email"] = email, ["true_email"] = email.ToLowerInvariant(), ["is_active"] = true, ["new_user"] = true,
            ["is_initial_password"] = true, ["last_login"] = Now(), ["acquired_consent"] = Now(),
            ["password"] = Text(u["password"]) ?? Text(u["initial_password"]) ?? (generated = Convert.ToHexString(RandomNumberGenerator.GetBytes(6))),
        });
        foreach (var k in new[] { "first_name", "last_name", "phone_number", "is_manager" })
            if (u[k] != null) user[k] = u[k]!.DeepClone();
        return (user, generated);
    }

    JsonObject SetPassword(JsonObject user, JsonObject body)
    {
        user["password"] = Text(body["password"]) ?? throw Bad("password is required.");
        user["is_initial_password"] = false;
        user["updated_at"] = Now();
        return Msg($"Password of {Text(user["email"])} changed.");
    }

    JsonNode Change(string col, long id, string done, Action<JsonObject> change)
    {
        var rec = Find(col, id);
        change(rec);
        rec["updated_at"] = Now();
        return Msg($"{(col == "licenses" ? "License " + Text(rec["license_key"]) : "Device " + Text(rec["hardware_id"]))} {done}.");
    }

    void AddLicenseActions()
    {
        actions["POST licenses/#/enable"] = r => Change("licenses", r.Id, "enabled", l => { l["enabled"] = true; l.Remove("time_disabled"); });
        actions["POST licenses/#/disable"] = r => Change("licenses", r.Id, "disabled", l => { l["enabled"] = false; l["time_disabled"] = Now(); });
        actions["POST licenses/#/reset"] = r => Change("licenses", r.Id, "reset", l =>
        {
            l["active"] = false; l["times_activated"] = 0; l["total_active_devices"] = 0;
            foreach (var d in Where("devices", "license", r.Id)) { d["device_active"] = false; d["time_deactivated"] = Now(); }
        });
        actions["POST licenses/#/assign_user"] = r =>
        {
            var license = Find("licenses", r.Id);
            var (user, password) = User(r.Body);
            var users = ArrayIn(license, "license_users");
            AddId(users, Id(user));
            return new JsonObject { ["message"] = $"{Text(user["email"])} assigned to license {Text(license["license_key"])}.", ["new_password"] = password };
        };
        actions["POST licenses/#/unassign_user"] = r =>
        {
            var users = ArrayIn(Find("licenses", r.Id), "license_users");
            var uid = Id(r.Body["license_user_id"]);
            TakeId(users, uid, $"License user {uid} is not assigned to license {r.Id}.");
            return Msg($"License user {uid} unassigned from license {r.Id}.");
        };
        actions["GET licenses/check_license"] = r =>
        {
            if (r.Q("hardware_id") == null) throw Bad("hardware_id is required.", "missing_hardware_id");
            var product = ByField("products", "short_code", r.Q("product")) ?? throw Bad($"Unknown product '{r.Q("product")}'.", "unknown_product");
            string? key = r.Q("license_key"), email = r.Q("username");
            if (key == null && email == null) throw Bad("license_key or username is required.", "license_key_or_license_user_required");
            var user = ByField("license-users", "true_email", email);
            var license = Where("licenses", "product", Id(product))
                .FirstOrDefault(l => key != null ? Text(l["license_key"]) == key : user != null && Ids(l["license_users"]).Contains(Id(user)))
                ?? throw Bad($"No license of {r.Q("product")} for {key ?? email}.", "license_not_found");
            license["last_check"] = Now();
            return Render("licenses", license);
        };
        actions["POST license-users/#/set_password"] = r => SetPassword(Find("license-users", r.Id), r.Body);
        actions["POST license-users/set_password"] = r => SetPassword(ByField("license-users", "true_email", r.Q("email"))
            ?? throw new ApiError(404, "not_found", $"There is no license user '{r.Q("email")}'."), r.Body);
        actions["GET license-activation-histories/transfer_count"] = r =>
        {
            Find("licenses", long.TryParse(r.Q("license"), out var id) ? id : throw Bad("license is required."));
            // A transfer: an activation on another device than the activation before it.
            var devices = Query("license-activation-histories", r.Query).Where(h => Text(h["action"]) == "activate")
                .OrderBy(h => Text(h["ts"]), StringComparer.Ordinal).Select(h => Id(h["device"])).ToList();
            return new JsonObject { ["transfer_count"] = devices.Zip(devices.Skip(1)).Count(p => p.First != p.Second) };
        };
    }

    void AddOrderActions()
    {
        actions["GET orders/generate_license"] = r =>
        {
            if (ByField("products", "short_code", r.Q("product")) == null) throw Bad($"Unknown product '{r.Q("product")}'.", "unknown_product");
            var n = int.TryParse(r.Q("quantity"), out var q) && q is > 0 and <= 1000 ? q : throw Bad("quantity must be 1 to 1000.");
            return Arr(Enumerable.Range(0, n).Select(_ => (JsonNode?)NewKey()));
        };
        actions["POST orders/create_order"] = r =>
        {
            var b = r.Body;
            var storeId = Text(b["id"]) is { Length: > 0 } s ? s : throw Bad("id (the order's store id) is required.");
            var items = Objects(b["items"]).ToList() is { Count: > 0 } list ? list : throw Bad("items are required.");
            var order = ByField("orders", "store_id", storeId) ?? Add("orders", new JsonObject { ["store_id"] = storeId, ["company"] = 1, ["managers"] = new JsonArray() });
            var fields = Without(b, "id", "items", "customer", "append", "order_type");
            fields["type"] = Text(b["order_type"]) ?? "normal";
            Assign("orders", order, fields);
            if (b["customer"] is JsonObject c && Text(c["email"]) is { } email)
            {
                var customer = Get("customers", Id(c["id"])) ?? ByField("customers", "email", email) ?? Add("customers", new JsonObject());
                Assign("customers", customer, Without(c, "labels", "clabels"));
                order["customer"] = Id(customer);
            }
            foreach (var item in items)
            {
                var product = ByField("products", "short_code", Text(item["product_code"]))
                    ?? throw Bad($"Unknown product code '{Text(item["product_code"])}'.", "unknown_product_code");
                var orderItem = Add("order-items", new JsonObject { ["order"] = Id(order), ["product_id"] = Id(product) });
                foreach (var details in Objects(item["licenses"])) NewLicense(details, product, order, orderItem, item["note"]);
            }
            return Render("orders", order);
        };
        actions["GET orders/#/managers"] = r =>
            Arr(Ids(Find("orders", r.Id)["managers"]).Select(i => Get("license-users", i)).OfType<JsonObject>().Select(u => Render("license-users", u)));
        actions["POST orders/#/add_manager"] = r =>
        {
            var managers = ArrayIn(Find("orders", r.Id), "managers");
            var (user, _) = User(r.Body);
            user["is_manager"] = true;
            AddId(managers, Id(user));
            return Render("license-users", user);
        };
        actions["POST orders/#/remove_manager"] = r =>
        {
            var managers = ArrayIn(Find("orders", r.Id), "managers");
            var uid = Id(r.Body["license_user_id"]);
            TakeId(managers, uid, $"License user {uid} does not manage order {r.Id}.");
            if (Get("license-users", uid) is { } user && !All("orders").Any(o => Ids(o["managers"]).Contains(uid))) user["is_manager"] = false;
            return new JsonObject { ["detail"] = $"License user {uid} no longer manages order {r.Id}." };
        };
    }

    /// <summary>One license of create_order, with its users, features and custom fields.</summary>
    void NewLicense(JsonObject d, JsonObject product, JsonObject order, JsonObject orderItem, JsonNode? note)
    {
        var key = Text(d["key"]) ?? NewKey();
        if (ByField("licenses", "license_key", key) != null) throw Bad($"License key {key} is already in use.");
        var license = Add("licenses", new JsonObject
        {
            ["license_type"] = Text(product["default_license_type"]) ?? "perpetual", ["max_activations"] = Id(product["max_activations"]) is > 0 and var most ? most : 1,
            ["active"] = false, ["enabled"] = true, ["times_activated"] = 0, ["total_consumptions"] = 0, ["transfer_count"] = 0,
            ["is_trial"] = false, ["note"] = note?.DeepClone(), ["start_date"] = Now(),
        });
        Assign("licenses", license, Without(d, "key", "users", "product_features", "custom_fields", "policy_code"));
        license["license_key"] = key;
        license["product"] = Id(product);
        license["order"] = Id(order);
        license["order_item"] = Id(orderItem);
        license["customer"] = order["customer"]?.DeepClone();
        license["license_users"] = Arr(Objects(d["users"]).Select(u => (JsonNode?)Id(User(u).User)));
        foreach (var f in Objects(d["product_features"]))
        {
            var pf = Feature(license, Text(f["code"]));
            Add("license-features", new JsonObject { ["license"] = Id(license), ["product_feature"] = Id(pf),
                ["max_consumption"] = Id(f["max_consumption"]) is > 0 and var max ? max : Id(pf["max_consumption"]),
                ["total_consumptions"] = 0, ["expiry_date"] = f["expiry_date"]?.DeepClone() });
        }
        foreach (var cf in Objects(d["custom_fields"]))
        {
            var field = Where("product-custom-fields", "product", Id(product)).FirstOrDefault(x => Text(x["name"]) == Text(cf["name"]))
                ?? throw Bad($"Product {Text(product["short_code"])} has no custom field '{Text(cf["name"])}'.");
            Add("license-custom-fields", new JsonObject { ["license"] = Id(license), ["product_custom_field"] = Id(field), ["value"] = cf["value"]?.DeepClone() });
        }
    }

    void AddOtherActions()
    {
        actions["POST customers/#/merge"] = r =>
        {
            var other = Get("customers", Id(r.Body["customer_to_merge_id"])) ?? throw Bad("customer_to_merge_id names no customer.");
            if (Id(other) == Id(Find("customers", r.Id))) throw Bad("A customer cannot be merged into itself.");
            foreach (var (col, spec) in Specs)
                foreach (var link in spec.Links.Where(l => l.Target == "customers"))
                    foreach (var rec in Where(col, link.Field, Id(other)).ToList()) rec[link.Field] = r.Id;
            Remove("customers", other);
            return Msg($"Customer {Id(other)} merged into customer {r.Id}.");
        };
        // A reset ends the device's activation and deletes its device variables.
        actions["POST devices/#/reset"] = r => Change("devices", r.Id, "reset", d =>
        {
            d["device_active"] = false; d["time_deactivated"] = Now();
            foreach (var v in Where("device-variables", "device", r.Id).ToList()) Remove("device-variables", v);
        });
        actions["POST devices/#/blacklist"] = r => Change("devices", r.Id, "blacklisted", d => { d["blacklisted"] = true; d["device_active"] = false; });
        actions["POST devices/#/borrow"] = r =>
        {
            var device = Find("devices", r.Id);
            var until = Text(r.Body["borrowed_until"]) is not { } s ? DateTimeOffset.UtcNow.AddDays(7)
                : DateTimeOffset.TryParse(s, out var t) && t > DateTimeOffset.UtcNow ? t : throw Bad("borrowed_until must be a date and time to come.");
            device["borrowed_until"] = until.UtcDateTime.ToString("O");
            return new JsonObject { ["borrowed_until"] = device["borrowed_until"]!.DeepClone() };
        };
        actions["GET products/#/bundle"] = r =>
            Arr(Ids(Find("products", r.Id)["bundle_products"]).Select(i => Get("products", i)).OfType<JsonObject>().Select(p => Render("products", p)));
        actions["GET products/#/in_bundle"] = r =>
        {
            Find("products", r.Id);
            return Arr(All("products").Where(p => Ids(p["bundle_products"]).Contains(r.Id)).Select(p => Render("products", p)));
        };
    }
}
