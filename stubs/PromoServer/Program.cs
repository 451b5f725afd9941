// Stand-in for the studio's promo-code server that HyperNetActions posts to. Listens on 127.0.0.1 only.
//   dotnet run --project stubs/PromoServer -- PORT [CODES_FILE]     (CODES_FILE defaults to codes.json beside it)
// Codes file: {"code": [{"reward_type": "coins"|"gems", "quantity": N}, ...], ...}
// POST /api/claimV2/ with form fields uuid and reward (the code):
//   200 {"code":"welcome","bundles":[{"reward_type":"coins","quantity":100}]}   first claim of a known code by that uuid
//   404 {"error":"unknown code","code":"..."}   409 {"error":"code already used","code":"..."}
//   400 missing field, 404 other path, 405 other method: {"error":"..."}
// Claims (uuid + code) are remembered while the server runs.
// In-process (the tests): PromoServer.Start(port, codesPath) serves on a thread of its own until Stop().
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading;

int port = args.Length > 0 ? int.Parse(args[0]) : 5055;
string codesPath = args.Length > 1 ? args[1] : Path.Combine(AppContext.BaseDirectory, "codes.json");
PromoServer server = PromoServer.Start(port, codesPath);
Console.WriteLine("PromoServer: http://127.0.0.1:" + port + "/api/claimV2/ with " + server.CodeCount + " codes from " + codesPath);
server.Wait();

/// <summary>
/// The server: Start listens on 127.0.0.1:port and answers on a thread of its own until Stop. Main runs one
/// until the process ends; the tests start and stop one in-process.
/// </summary>
public sealed class PromoServer
{
    readonly Dictionary<string, JsonArray> codes = new Dictionary<string, JsonArray>();
    readonly HashSet<string> claimed = new HashSet<string>();
    readonly HttpListener listener = new HttpListener();
    Thread thread;
    volatile bool stopping;

    public int CodeCount { get { return codes.Count; } }

    public static PromoServer Start(int port, string codesPath)
    {
        var server = new PromoServer();
        foreach (var pair in JsonNode.Parse(File.ReadAllText(codesPath)).AsObject())
            server.codes[Slug(pair.Key)] = pair.Value.AsArray();
        server.listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        server.listener.Start();
        server.thread = new Thread(server.Serve) { IsBackground = true, Name = "PromoServer" };
        server.thread.Start();
        return server;
    }

    /// <summary>Stops listening and waits until the serving thread has ended.</summary>
    public void Stop()
    {
        stopping = true;
        listener.Close();
        thread.Join();
    }

    /// <summary>Waits while the server runs.</summary>
    public void Wait()
    {
        thread.Join();
    }

    void Serve()
    {
        while (true)
        {
            HttpListenerContext ctx;
            try { ctx = listener.GetContext(); }
            catch (Exception) when (stopping) { return; }
            int status;
            JsonObject body;
            try { (status, body) = Handle(ctx.Request); }
            catch (Exception e) { (status, body) = (500, Error(e.Message)); }
            Console.WriteLine(ctx.Request.HttpMethod + " " + ctx.Request.Url.AbsolutePath + " -> " + status + " " + body.ToJsonString());
            byte[] bytes = Encoding.UTF8.GetBytes(body.ToJsonString());
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = "application/json; charset=utf-8";
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }
    }

    (int, JsonObject) Handle(HttpListenerRequest req)
    {
        if (req.Url.AbsolutePath.TrimEnd('/') != "/api/claimV2") return (404, Error("not found"));
        if (req.HttpMethod != "POST") return (405, Error("use POST"));
        string text;
        using (var reader = new StreamReader(req.InputStream, Encoding.UTF8)) text = reader.ReadToEnd();
        Dictionary<string, string> form = ReadForm(text);
        if (!form.TryGetValue("uuid", out string uuid) || uuid.Length == 0) return (400, Error("missing uuid"));
        if (!form.TryGetValue("reward", out string code) || Slug(code).Length == 0) return (400, Error("missing reward"));
        code = Slug(code);
        if (!codes.TryGetValue(code, out JsonArray bundles)) return (404, Error("unknown code", code));
        if (!claimed.Add(uuid + "\n" + code)) return (409, Error("code already used", code));
        return (200, new JsonObject { ["code"] = code, ["bundles"] = bundles.DeepClone() });
    }

    // application/x-www-form-urlencoded, as the game's WWW sends its forms.
    static Dictionary<string, string> ReadForm(string text)
    {
        var form = new Dictionary<string, string>();
        foreach (string field in text.Split('&', StringSplitOptions.RemoveEmptyEntries))
        {
            string[] kv = field.Split('=', 2);
            form[WebUtility.UrlDecode(kv[0])] = kv.Length > 1 ? WebUtility.UrlDecode(kv[1]) : "";
        }
        return form;
    }

    // The same normalisation as the client's NetState.SlugKey: trimmed, lower case, spaces to dashes.
    static string Slug(string code) => code.Trim().ToLowerInvariant().Replace(' ', '-');

    static JsonObject Error(string message, string code = null)
    {
        var o = new JsonObject { ["error"] = message };
        if (code != null) o["code"] = code;
        return o;
    }
}
