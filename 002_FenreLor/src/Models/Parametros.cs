using FenreLor.Servicios;

namespace FenreLor.Models;

/// <summary>
/// What the series detail page holds about the title it shows: filled from the opened series, then
/// overwritten from the series database when another season is picked.
/// </summary>
public class Parametros
{
    public string Id { get; set; }
    public int TMBDbId { get; set; }
    public bool OrigenPelicula { get; set; }
    public string Nombre { get; set; }
    public string Descripcion { get; set; }
    public string Año { get; set; }
    public string Poster { get; set; }
    public string Slider { get; set; }
    public string Tags { get; set; }
    public string Duracion { get; set; }
    public string Generos { get; set; }
    public string Rating { get; set; }
    public string Temporadas { get; set; }
    public string Descargar { get; set; }
    public string urlvideo { get; set; }
    public string UrlDownSeason { get; set; }
    public string FolderName { get; set; }
    public string ColorCode { get; set; }
    public string MovieDetailId { get; set; }
    /// <summary>Base of the season ids: season N of the series is "{SeasonMovieDetail}-N".</summary>
    public string SeasonMovieDetail { get; set; }
    public string SelectSeasontabTVDB { get; set; }
    public int SeasonTMDID { get; set; }
    public List<Modelos.Season> seasonsItems { get; set; }
    public List<TemporadaSerie> RecomendadoItems { get; set; }
    public List<string> Audios { get; set; } = new();
    public List<string> Idiomas { get; set; } = new();
    public List<string> Actores { get; set; } = new();
    public List<string> Reparto { get; set; } = new();
}
