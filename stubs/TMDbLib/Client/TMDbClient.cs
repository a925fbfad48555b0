// Stand-in for TMDbLib's TMDbClient: the calls the app makes, as HTTP GETs of the TMDb v3 API at
// $TMDB_BASE_URL (read at every request; default the public API).
using System.Net;
using Newtonsoft.Json;
using TMDbLib.Objects.General;
using TMDbLib.Objects.Search;
using TMDbLib.Objects.TvShows;

namespace TMDbLib.Client;

public class TMDbClient
{
    private static readonly HttpClient Http = new();
    private readonly string apiKey;

    public TMDbClient(string apiKey)
    {
        this.apiKey = apiKey;
    }

    public Task<SearchContainer<SearchMovie>> GetMoviePopularListAsync(string language = null, int page = 0, string region = null, CancellationToken cancellationToken = default) =>
        GetMovieList("movie/popular", language, page, region, cancellationToken);

    public Task<SearchContainer<SearchMovie>> GetMovieTopRatedListAsync(string language = null, int page = 0, string region = null, CancellationToken cancellationToken = default) =>
        GetMovieList("movie/top_rated", language, page, region, cancellationToken);

    public Task<SearchContainer<SearchMovie>> GetMovieUpcomingListAsync(string language = null, int page = 0, string region = null, CancellationToken cancellationToken = default) =>
        GetMovieList("movie/upcoming", language, page, region, cancellationToken);

    /// <summary>The show with its seasons; null when TMDb has no such show.</summary>
    public Task<TvShow> GetTvShowAsync(int id) => Get<TvShow>($"tv/{id}", default);

    public Task<TvSeason> GetTvSeasonAsync(int tvShowId, int seasonNumber) => Get<TvSeason>($"tv/{tvShowId}/season/{seasonNumber}", default);

    public Task<TvEpisode> GetTvEpisodeAsync(int tvShowId, int seasonNumber, int episodeNumber) =>
        Get<TvEpisode>($"tv/{tvShowId}/season/{seasonNumber}/episode/{episodeNumber}", default);

    public Task<SearchContainer<SearchTv>> SearchTvShowAsync(string query) => Get<SearchContainer<SearchTv>>("search/tv", default, ("query", query));

    private Task<SearchContainer<SearchMovie>> GetMovieList(string path, string language, int page, string region, CancellationToken cancellationToken) =>
        Get<SearchContainer<SearchMovie>>(path, cancellationToken, ("language", language), ("page", page > 0 ? page.ToString() : null), ("region", region));

    private async Task<T> Get<T>(string path, CancellationToken cancellationToken, params (string Name, string Value)[] parameters)
    {
        var baseUrl = Environment.GetEnvironmentVariable("TMDB_BASE_URL") ?? "https://api.themoviedb.org/3/";
        var query = string.Join("&", parameters.Prepend((Name: "api_key", Value: apiKey)).Where(p => p.Value != null)
            .Select(p => p.Name + "=" + Uri.EscapeDataString(p.Value)));
        using var response = await Http.GetAsync($"{baseUrl.TrimEnd('/')}/{path}?{query}", cancellationToken);
        if (response.StatusCode == HttpStatusCode.NotFound)
            return default;
        // Any other failed status throws HttpRequestException here, not one of TMDbLib's own
        // exception types.
        response.EnsureSuccessStatusCode();
        return JsonConvert.DeserializeObject<T>(await response.Content.ReadAsStringAsync(cancellationToken));
    }
}
