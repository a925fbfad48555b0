namespace FenreLor.Modelos;

/// <summary>A season number of a series, as listed in its details.</summary>
public class Season
{
    public int SeasonNumber { get; set; }
}
