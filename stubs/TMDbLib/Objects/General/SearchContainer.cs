// Stand-in for TMDbLib's SearchContainer<T>: one page of a TMDb list or search answer.
using Newtonsoft.Json;

namespace TMDbLib.Objects.General;

public class SearchContainer<T>
{
    [JsonProperty("page")]
    public int Page { get; set; }

    [JsonProperty("results")]
    public List<T> Results { get; set; }

    [JsonProperty("total_pages")]
    public int TotalPages { get; set; }

    [JsonProperty("total_results")]
    public int TotalResults { get; set; }
}
