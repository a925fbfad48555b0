/*
 * Wraps a list of MoviesTmdb items under a Results property.
 */
namespace FenreLor.Modelo
{
    public class MovieResult
    {
        public List<MoviesTmdb> Results { get; set; }
    }
}
