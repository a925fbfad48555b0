/*
 * Holds details of a TV show, mixing plain values with TMDbLib types for creators, episodes and
 * seasons. Nothing here fills or checks the properties.
 */
using TMDbLib.Objects.Search;
using TMDbLib.Objects.TvShows;

namespace FenreLor.Modelo;
public class mCatalog
{

    public string? BackdropPath { get; set; }
    public string? Backdrop { get; set; }
    public List<CreatedBy> CreatedBy { get; set; }
    public string episodeRunTime { get; set; }
    public string? yearDate { get; set; }
    public string geren { get; set; }
    public List<string> GenresNames { get; set; }
    public string? homepage { get; set; }
    /// <summary>
    /// Id and TmdbId are separate integers, and nothing in this class ties one to the other.
    /// </summary>
    public int Id { get; set; }
    public int TmdbId { get; set; }
    public bool inProduction { get; set; }
    public string languages { get; set; }
    public string? lastAirDate { get; set; }
    /// <summary>
    /// The last and next episodes keep TMDbLib's TvEpisodeBase type instead of being flattened to
    /// strings.
    /// </summary>
    public TvEpisodeBase lastEpisodeToAir { get; set; }
    public string? title { get; set; }
    public TvEpisodeBase nextEpisodeToAir { get; set; }
    public string networks { get; set; }
    public string? numberOfEpisode { get; set; }
    public string? numberOfSeason { get; set; }
    public string country { get; set; }
    public string? originalTitle { get; set; }
    public string description { get; set; }
    public string popularity { get; set; }
    public string? imagePoster { get; set; }
    public string imagePosterPath { get; set; }
    public string type { get; set; }
    public List<SearchTvSeason> seasons { get; set; }
    public string? status { get; set; }
    public string? tag { get; set; }
    public string? voteAverage { get; set; }
    /// <summary>
    /// Counts, popularity and vote values are strings, so any numeric parsing or formatting belongs
    /// to the code that fills or reads them.
    /// </summary>
    public string voteAverageInteger { get; set; }
    public string voteAverageStarInteger { get; set; }
    public string? voteCount { get; set; }
    public string RuntimeConvert { get; set; }
    public string? originalLanguage { get; set; }
}
