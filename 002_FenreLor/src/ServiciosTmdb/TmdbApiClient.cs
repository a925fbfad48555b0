using Newtonsoft.Json;

namespace FenreLor.ServiciosTmdb
{
    /// <summary>
    /// Reads TMDb v3 endpoints as JSON. The base address comes from TMDB_BASE_URL, else the
    /// public API.
    /// </summary>
    public class TmdbApiClient
    {
        private static readonly HttpClient http = new HttpClient();
        private readonly string _apiKey;

        public TmdbApiClient(string apiKey)
        {
            _apiKey = apiKey;
        }

        public async Task<T> GetAsync<T>(string endpoint, string language)
        {
            var baseUrl = Environment.GetEnvironmentVariable("TMDB_BASE_URL") ?? "https://api.themoviedb.org/3/";
            var json = await http.GetStringAsync($"{baseUrl.TrimEnd('/')}/{endpoint}?api_key={_apiKey}&language={language}");
            return JsonConvert.DeserializeObject<T>(json);
        }
    }
}
