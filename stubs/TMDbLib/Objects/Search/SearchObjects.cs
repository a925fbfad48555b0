// Stand-in for TMDbLib's search result types (SearchMovie, SearchTv, SearchTvSeason), with the members the app reads.
using Newtonsoft.Json;

namespace TMDbLib.Objects.Search;

/// <summary>
/// Unlike TMDbLib's SearchMovie, this one has no Id, so a result's id field is dropped when it is
/// read.
/// </summary>
public class SearchMovie
{
    [JsonProperty("title")]
    public string Title { get; set; }

    [JsonProperty("overview")]
    public string Overview { get; set; }

    [JsonProperty("poster_path")]
    public string PosterPath { get; set; }

    [JsonProperty("backdrop_path")]
    public string BackdropPath { get; set; }

    [JsonProperty("video")]
    public bool Video { get; set; }
}

public class SearchTv
{
    [JsonProperty("id")]
    public int Id { get; set; }

    [JsonProperty("first_air_date")]
    public DateTime? FirstAirDate { get; set; }
}

public class SearchTvSeason
{
    [JsonProperty("season_number")]
    public int SeasonNumber { get; set; }

    [JsonProperty("name")]
    public string Name { get; set; }

    [JsonProperty("overview")]
    public string Overview { get; set; }

    [JsonProperty("air_date")]
    public DateTime? AirDate { get; set; }

    [JsonProperty("poster_path")]
    public string PosterPath { get; set; }
}
