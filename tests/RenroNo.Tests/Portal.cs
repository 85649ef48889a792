/*
 * Acts as one browser session against the site. Get and PostBack share a cookie jar and never
 * follow redirects, so each test reads a redirect with Redirect and chooses whether to follow it.
 * Get remembers the last path and body; PostBack rebuilds the form from that body, lays the test's
 * fields and the clicked button over it, and posts to the form's action, so a page must be loaded
 * before posting. Call and Rows post JSON to page methods, and Query reads the database through
 * the mariadb command-line client.
 */
using System.Net;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;

namespace RenroNo.Tests;

// Drives the running site as a browser does: one cookie jar, no automatic redirects.
public class Portal
{
    public const string Base = "http://127.0.0.1:8080/";
    readonly HttpClient http;

    public Portal()
    {
        // Absolute URLs passed to Get or PostBack bypass BaseAddress, so calls to the gateway
        // share this cookie jar too.
        http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = false })
        { BaseAddress = new Uri(Base) };
    }

    public string Html { get; set; } = "";
    /// <summary>
    /// Path is the last URL given to Get; PostBack falls back to it and resolves relative form
    /// actions against its folder.
    /// </summary>
    public string Path { get; private set; } = "";

    /// <summary>
    /// Base64 of the UTF-8 bytes, the way ids travel in query strings: "9001" becomes "OTAwMQ==".
    /// </summary>
    public static string B64(string s) => Convert.ToBase64String(Encoding.UTF8.GetBytes(s));

    public async Task<HttpResponseMessage> Get(string path)
    {
        var r = await http.GetAsync(path);
        Path = path;
        // Every response body replaces Html, redirects included, so PostBack builds from whatever
        // was fetched last.
        Html = await r.Content.ReadAsStringAsync();
        return r;
    }

    // Posts the current page's form back: its inputs and selected options as the page rendered them,
    // the given fields (by control id or full name), the clicked button and any files (as multipart).
    public async Task<HttpResponseMessage> PostBack(string button, Dictionary<string, string> fields = null,
        Dictionary<string, (string FileName, byte[] Data)> files = null)
    {
        var form = new Dictionary<string, string>();
        foreach (Match m in Regex.Matches(Html, "<input[^>]*>"))
        {
            // A missing type counts as text. Inputs without a name, buttons and file pickers are
            // skipped here, because only the clicked button is sent.
            string type = Attr(m.Value, "type") ?? "text", name = Attr(m.Value, "name");
            if (name == null || type is "submit" or "button" or "image" or "file") continue;
            // Unchecked checkboxes and radios are dropped, and a checked checkbox without a value
            // posts "on".
            if (type is "checkbox" or "radio" && !m.Value.Contains("checked")) continue;
            form[name] = WebUtility.HtmlDecode(Attr(m.Value, "value") ?? (type == "checkbox" ? "on" : ""));
        }
        foreach (Match m in Regex.Matches(Html, "<select[^>]*name=\"([^\"]+)\"[^>]*>(.*?)</select>", RegexOptions.Singleline))
        {
            // The selected option is used, or the first option when none is marked; the pattern
            // expects selected before value, as the pages render it.
            var opt = Regex.Match(m.Groups[2].Value, "<option[^>]*selected[^>]*value=\"([^\"]*)\"");
            if (!opt.Success) opt = Regex.Match(m.Groups[2].Value, "<option[^>]*value=\"([^\"]*)\"");
            if (opt.Success) form[m.Groups[1].Value] = WebUtility.HtmlDecode(opt.Groups[1].Value);
        }
        // Test fields override the rendered values. Short ids are widened to full names first, so
        // "ddlstate" posts under its full ctl00$...$ddlstate name.
        foreach (var f in fields ?? new()) form[Name(f.Key)] = f.Value;
        if (button != null)
        {
            // Only the clicked button's name and value are added, as a browser submits it.
            string b = Name(button);
            var input = Regex.Match(Html, "<input[^>]*name=\"" + Regex.Escape(b) + "\"[^>]*>");
            form[b] = WebUtility.HtmlDecode(Attr(input.Value, "value") ?? "");
        }
        // The first form tag's action is used, falling back to Path when the tag has none.
        string action = WebUtility.HtmlDecode(Attr(Regex.Match(Html, "<form[^>]*>").Value, "action") ?? Path);
        HttpContent content = new FormUrlEncodedContent(form);
        // When files are given, the same fields go out as multipart parts, and each file part
        // takes the full name of its upload control.
        if (files != null)
        {
            var multipart = new MultipartFormDataContent();
            foreach (var f in form) multipart.Add(new StringContent(f.Value), f.Key);
            foreach (var f in files) multipart.Add(new ByteArrayContent(f.Value.Data), Name(f.Key), f.Value.FileName);
            content = multipart;
        }
        // Root-relative and absolute actions are used as they stand; others are joined to the
        // folder of Path, so a form inside ReEval_Total_2020/ posts back there.
        var r = await http.PostAsync(action.StartsWith("/") || action.StartsWith("http") ? action : Dir(Path) + action, content);
        Html = await r.Content.ReadAsStringAsync();
        return r;
    }

    // Calls a [WebMethod] page method and returns its "d" value (the JSON text the method returns).
    public async Task<string> Call(string page, string method, object args)
    {
        var r = await http.PostAsync(page + "/" + method,
            new StringContent(JsonSerializer.Serialize(args), Encoding.UTF8, "application/json"));
        string body = await r.Content.ReadAsStringAsync();
        // A failing page method fails the test with the response body as the message.
        Assert.True(r.IsSuccessStatusCode, body);
        // The method's string result sits under "d" in the JSON reply.
        return JsonDocument.Parse(body).RootElement.GetProperty("d").GetString();
    }

    // The rows of the first table ("Table") of the DataSet JSON a page method returns.
    public async Task<JsonElement[]> Rows(string page, string method, object args)
    {
        var ds = JsonDocument.Parse(await Call(page, method, args)).RootElement;
        // A result without a Table property gives no rows rather than an error.
        return ds.TryGetProperty("Table", out var t) ? t.EnumerateArray().ToArray() : Array.Empty<JsonElement>();
    }

    // Reads the database the site writes: tab-separated rows of a query.
    public static string[][] Query(string sql)
    {
        // -N drops the column-name line and -B prints tab-separated rows, so each line splits into
        // the query's columns.
        var psi = new System.Diagnostics.ProcessStartInfo("mariadb", new[] { "-N", "-B", "renrono", "-e", sql })
        { RedirectStandardOutput = true };
        using var proc = System.Diagnostics.Process.Start(psi);
        string output = proc.StandardOutput.ReadToEnd();
        proc.WaitForExit();
        // Empty lines are dropped, so a query with no rows yields an empty array.
        return output.Split('\n', StringSplitOptions.RemoveEmptyEntries).Select(l => l.Split('\t')).ToArray();
    }

    /// <summary>
    /// Only 3xx responses count as redirects; any other status gives null.
    /// </summary>
    public static string Redirect(HttpResponseMessage r) =>
        (int)r.StatusCode is >= 300 and < 400 ? r.Headers.Location.ToString() : null;

    string Name(string idOrName)
    {
        // A name containing $ is already full. Otherwise the first name that ends in $id, or
        // equals id, is taken, and an id that is not found is posted as given.
        if (idOrName.Contains('$')) return idOrName;
        var m = Regex.Match(Html, "name=\"([^\"]*\\$" + Regex.Escape(idOrName) + "|" + Regex.Escape(idOrName) + ")\"");
        return m.Success ? m.Groups[1].Value : idOrName;
    }

    /// <summary>
    /// Keeps everything up to the last slash: "ReEval_Total_2020/Print.aspx" gives
    /// "ReEval_Total_2020/", and a bare page name gives "".
    /// </summary>
    static string Dir(string path) => path.Contains('/') ? path[..(path.LastIndexOf('/') + 1)] : "";

    static string Attr(string tag, string name)
    {
        // The leading whitespace stops name from matching inside another attribute such as
        // data-name, and the backreference ends the value at the same quote it opened with.
        var m = Regex.Match(tag, "\\s" + name + "=([\"'])(.*?)\\1");
        return m.Success ? m.Groups[2].Value : null;
    }
}
