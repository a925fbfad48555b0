namespace FenreLor.Models;

/// <summary>A TMDb season of a series, as ObtenerTemporadasYEpisodios lists it.</summary>
public class Season
{
    public int SeasonNumber { get; set; }
    public string Name { get; set; }
    public string Overview { get; set; }
    public DateTime? AirDate { get; set; }
    public string PosterPath { get; set; }
}

/// <summary>A TMDb episode of one season.</summary>
public class Episode
{
    public int EpisodeNumber { get; set; }
    public string Name { get; set; }
    public string Overview { get; set; }
    public DateTime? AirDate { get; set; }
    public string StillPath { get; set; }
}

/// <summary>
/// One episode as the series database keeps it (Cseries "Capitulos/{series ID}/Temporada{n}/{key}"); the
/// season lists of the detail page hold these.
/// </summary>
public class listCapitulos
{
    public int Number { get; set; }
    public string Title { get; set; }
    public string Thumbnail { get; set; }
    public string Descripcion { get; set; }
    public string Season { get; set; }
    public string QualityEpisode { get; set; }
}
