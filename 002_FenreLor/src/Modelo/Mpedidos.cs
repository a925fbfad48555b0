/*
 * Carries a name and a poster, and the poster may be null.
 */
namespace FenreLor.Modelo
{
    public class Mpedidos
    {
        public string? Poster { get; set; }

        public string Nombre { get; set; }

    }
}
