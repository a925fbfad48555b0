using FenreLor.Conexion;

namespace FenreLor.Servicios;

/// <summary>
/// Reads series details from the series database (Cseries): node "DetalleSeries/{series ID}" holds a
/// DetalleSerie, and its "Temporadas/{season id}" the details of each further season.
/// </summary>
public class ServiciosDinamicos
{
    /// <summary>The details of the series whose Name or NameEnglish is nombre ("(serie)" ignored); null when none.</summary>
    public async Task<DetalleSerie> ObtenerDetalleSerie(string nombre)
    {
        var series = await Cseries.firebase.Child("DetalleSeries").OnceAsync<DetalleSerie>();
        return series.Select(s => s.Object).FirstOrDefault(s => SinSufijo(s.Name) == SinSufijo(nombre) || SinSufijo(s.NameEnglish) == SinSufijo(nombre));
    }

    /// <summary>The details of season seasonId ("{SeasonsMovieId}-N") of the series named nombre; null when absent.</summary>
    public async Task<DetalleSerie> ObtenerDetalleSerieCapitulo(string seasonId, string nombre)
    {
        var serie = await ObtenerDetalleSerie(nombre);
        return serie?.Temporadas.GetValueOrDefault(seasonId);
    }

    static string SinSufijo(string nombre) => nombre?.Replace("(serie)", "").Trim();
}

/// <summary>Details of a series, or of one of its seasons, as the series database keeps them.</summary>
public class DetalleSerie
{
    public string MovieDetailId { get; set; }
    public string SeasonsMovieId { get; set; }
    public string SelectSeasontabTVDB { get; set; }
    public string IdTabTVDB { get; set; }
    public string Name { get; set; }
    public string NameEnglish { get; set; }
    public string Overview { get; set; }
    public string StartYear { get; set; }
    public string EndYear { get; set; }
    public string ReleaseYear { get; set; }
    public string Poster { get; set; }
    public string VerticalPosterUrl { get; set; }
    public string BackdropImageUrl { get; set; }
    public string BackgroundPoster { get; set; }
    public string HlsUrl { get; set; }
    public string LinkFox { get; set; }
    public string Quality { get; set; }
    public string Runtime { get; set; }
    public string Season { get; set; }
    public string Actors { get; set; } = "";
    public double Rating { get; set; }
    public string FolderNameUrl { get; set; }
    public List<string> Genres { get; set; } = new();
    public List<string> Audios { get; set; } = new();
    public List<string> Subtitulos { get; set; } = new();
    public List<string> Tags { get; set; } = new();
    public List<Artista> Artists { get; set; } = new();
    public List<TemporadaSerie> Mostrarserieseason { get; set; } = new();
    public Dictionary<string, DetalleSerie> Temporadas { get; set; } = new();
}

public class Artista
{
    public string Name { get; set; }
}

/// <summary>One entry of a series' season list: its number as text ("1", "2", ...) or "All Seasons".</summary>
public class TemporadaSerie
{
    public string Season { get; set; }
}
