// Stand-in for the TMDb v3 web API (api.themoviedb.org/3) and its image host (image.tmdb.org/t/p/<size>/):
// answers the calls the app and TMDbLib make from a catalogue JSON file with TMDb's own field names, on 127.0.0.1 only.
using System.Collections.Specialized;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

/// <summary>A running TMDb stand-in; Dispose stops it.</summary>
public sealed class TmdbServer : IDisposable
{
    private const int PageSize = 20;
    private readonly HttpListener listener = new();
    private readonly string catalogueFile;

    private TmdbServer(string catalogueFile, int port)
    {
        this.catalogueFile = Path.GetFullPath(catalogueFile);
        if (port == 0)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
        }
        BaseUrl = $"http://127.0.0.1:{port}/3/";
        ImageBaseUrl = $"http://127.0.0.1:{port}/t/p/original";
        listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        listener.Start();
        _ = Task.Run(Serve);
    }

    /// <summary>The value for TMDB_BASE_URL, e.g. http://127.0.0.1:5000/3/.</summary>
    public string BaseUrl { get; }

    /// <summary>Prefix of image addresses: ImageBaseUrl + poster_path.</summary>
    public string ImageBaseUrl { get; }

    /// <summary>Starts serving <paramref name="catalogueFile"/> on 127.0.0.1:<paramref name="port"/> (0 picks a free port).</summary>
    public static TmdbServer Start(string catalogueFile, int port) => new(catalogueFile, port);

    public void Dispose() => listener.Close();

    private async Task Serve()
    {
        while (listener.IsListening)
        {
            HttpListenerContext context;
            try
            {
                context = await listener.GetContextAsync();
            }
            catch (Exception) when (!listener.IsListening)
            {
                return;
            }
            _ = Task.Run(() => Answer(context));
        }
    }

    private void Answer(HttpListenerContext context)
    {
        using var response = context.Response;
        var segments = context.Request.Url.AbsolutePath.Trim('/').Split('/');
        if (segments[0] == "3")
            segments = segments[1..];
        byte[] body;
        if (segments is ["t", "p", _, var name])
        {
            // The size segment is ignored: every size serves the same file from the catalogue's
            // folder, where TMDb's image host scales to the requested size.
            var file = Path.Combine(Path.GetDirectoryName(catalogueFile), Path.GetFileName(Uri.UnescapeDataString(name)));
            body = File.Exists(file) ? File.ReadAllBytes(file) : null;
            response.ContentType = Path.GetExtension(file).ToLowerInvariant() == ".png" ? "image/png" : "image/jpeg";
        }
        else
        {
            // Any api_key, or none, is accepted, whereas TMDb answers 401 without a valid key.
            var answer = Route(segments, context.Request.QueryString);
            body = answer == null ? null : Encoding.UTF8.GetBytes(answer.ToString(Formatting.None));
            response.ContentType = "application/json;charset=utf-8";
        }
        if (body == null)
        {
            response.StatusCode = 404;
            response.ContentType = "application/json;charset=utf-8";
            body = Encoding.UTF8.GetBytes("{\"success\":false,\"status_code\":34,\"status_message\":\"The resource you requested could not be found.\"}");
        }
        response.OutputStream.Write(body);
    }

    // The v3 answer for a path (without /3), or null when there is none.
    private JToken Route(string[] path, NameValueCollection query)
    {
        var catalogue = JsonConvert.DeserializeObject<JObject>(File.ReadAllText(catalogueFile),
            new JsonSerializerSettings { DateParseHandling = DateParseHandling.None });
        var movies = catalogue["movies"]?.Children<JObject>() ?? [];
        var shows = catalogue["tv"]?.Children<JObject>() ?? [];
        var listed = shows.Select(s => Without(s, "seasons", "created_by"));
        // Only page and query are read, and language and region are ignored, so results are never
        // localised as TMDb's would be.
        int.TryParse(query["page"], out var page);
        var today = DateTime.Today.ToString("yyyy-MM-dd");
        return path switch
        {
            ["movie", "popular"] => Page(movies.OrderByDescending(m => (double?)m["popularity"]), page),
            ["movie", "top_rated"] => Page(movies.OrderByDescending(m => (double?)m["vote_average"]), page),
            ["movie", "upcoming"] => Page(movies.Where(m => string.CompareOrdinal((string)m["release_date"], today) > 0)
                .OrderBy(m => (string)m["release_date"]), page),
            ["tv", "popular"] => Page(listed.OrderByDescending(s => (double?)s["popularity"]), page),
            ["tv", "top_rated"] => Page(listed.OrderByDescending(s => (double?)s["vote_average"]), page),
            ["search", "tv"] => Page(listed.Where(s => ((string)s["name"] ?? "").Contains((query["query"] ?? "").Trim(), StringComparison.OrdinalIgnoreCase))
                .OrderByDescending(s => (double?)s["popularity"]), page),
            ["tv", var id] => ShowDetail(Find(shows, "id", id)),
            ["tv", var id, "season", var n] => Find(Find(shows, "id", id)?["seasons"]?.Children<JObject>(), "season_number", n),
            ["tv", var id, "season", var n, "episode", var e] =>
                Find(Find(Find(shows, "id", id)?["seasons"]?.Children<JObject>(), "season_number", n)?["episodes"]?.Children<JObject>(), "episode_number", e),
            _ => null
        };
    }

    // The show with its seasons listed without their episodes, but with episode_count.
    private static JObject ShowDetail(JObject show)
    {
        if (show == null)
            return null;
        var detail = Without(show);
        detail["seasons"] = new JArray((show["seasons"]?.Children<JObject>() ?? []).Select(s =>
        {
            var season = Without(s, "episodes");
            season["episode_count"] = s["episodes"]?.Count() ?? 0;
            return season;
        }));
        return detail;
    }

    private static JObject Page(IEnumerable<JObject> items, int page)
    {
        var all = items.ToList();
        page = Math.Max(page, 1);
        return new JObject
        {
            ["page"] = page,
            ["results"] = new JArray(all.Skip((page - 1) * PageSize).Take(PageSize)),
            ["total_pages"] = Math.Max(1, (all.Count + PageSize - 1) / PageSize),
            ["total_results"] = all.Count
        };
    }

    private static JObject Find(IEnumerable<JObject> items, string field, string value) =>
        items?.FirstOrDefault(i => (string)i[field] == value);

    private static JObject Without(JObject item, params string[] fields)
    {
        var copy = (JObject)item.DeepClone();
        foreach (var field in fields)
            copy.Remove(field);
        return copy;
    }
}
