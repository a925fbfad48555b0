namespace FenreLor.Modelo
{
    /// <summary>
    /// One TMDb film or series, with TMDb's own JSON field names; series carry name instead of
    /// title.
    /// </summary>
    public class MoviesTmdb
    {
        public string title { get; set; }
        public string name { get; set; }
        public string overview { get; set; }
        public string poster_path { get; set; }
        public string backdrop_path { get; set; }
        public bool video { get; set; }
    }
}
