// Stand-in for TMDbLib's TV types (TvShow, TvSeason, TvEpisodeBase, TvSeasonEpisode, TvEpisode, CreatedBy),
// with the members the app reads.
using Newtonsoft.Json;
using TMDbLib.Objects.Search;

namespace TMDbLib.Objects.TvShows;

public class TvShow
{
    [JsonProperty("seasons")]
    public List<SearchTvSeason> Seasons { get; set; }
}

public class TvSeason
{
    [JsonProperty("episodes")]
    public List<TvSeasonEpisode> Episodes { get; set; }
}

public class TvEpisodeBase
{
    [JsonProperty("episode_number")]
    public int EpisodeNumber { get; set; }

    [JsonProperty("name")]
    public string Name { get; set; }

    [JsonProperty("overview")]
    public string Overview { get; set; }

    [JsonProperty("air_date")]
    public DateTime? AirDate { get; set; }

    [JsonProperty("still_path")]
    public string StillPath { get; set; }
}

public class TvSeasonEpisode : TvEpisodeBase
{
}

/// <summary>
/// Adds no members to TvEpisodeBase here, while TMDbLib's TvEpisode also carries credits, images
/// and other details.
/// </summary>
public class TvEpisode : TvEpisodeBase
{
}

public class CreatedBy
{
    [JsonProperty("id")]
    public int Id { get; set; }

    [JsonProperty("name")]
    public string Name { get; set; }
}
