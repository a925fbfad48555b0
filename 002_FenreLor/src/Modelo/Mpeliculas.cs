/*
 * Defines the movie or series record that the Datos readers fill from Firebase, plus Mcapitulos
 * for single episodes.
 */
namespace FenreLor.Modelo
{
    public class Mpeliculas
    {
        /// <summary>
        /// The readers set this from the Firebase child key, not from the stored data.
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// Static, so one value is shared by every instance and by all callers.
        /// </summary>
        public static string Idkey
        {
            get;
            set;
        }
        public string IDpelicula { get; set; }
        public string idnegocio { get; set; }
        public string idusuario { get; set; }
        public string? Poster { get; set; }
        public string Nombre { get; set; }
        public string? Descripcion { get; set; }
        public string? Slider { get; set; }
        /// <summary>
        /// Season1 to Season5 are filled only by the DatoSeries readers.
        /// </summary>
        public string Season1 { get; set; }
        public string Season2 { get; set; }
        public string Season3 { get; set; }
        public string Season4 { get; set; }
        public string Season5 { get; set; }
        public string Videos { get; set; }
        public string Poster2 { get; set; }
        public string Icono { get; set; }
        public string Tiempo { get; set; }
        public string Trailer { get; set; }
        public string Categoria { get; set; }
        public string Calidad { get; set; }
        public string Año { get; set; }
        /// <summary>
        /// Of the readers in Datos, only Marvelcomic copies Fondo.
        /// </summary>
        public string? Fondo { get; set; }        
        public string? Capitulos { get; set; }
        public string? Top { get; set; }
        public bool FavoritoValor { get; set; }

        public int Vistas { get; set; }

        /// <summary>
        /// None of the readers copy the rating, view or favorite fields, so after a load they hold
        /// zero or false.
        /// </summary>
        public double Rating { get; set; }
        public int RatingCount { get; set; }
        public double RatingSum { get; set; }
        public int TotalRating { get; set; }

        /// <summary>
        /// Static like Idkey: one flag for the whole app, not one per movie.
        /// </summary>
        public static bool BtnFavoritoss
        {
            get;
            set;
        }
        public List<Mcapitulos> Capitulo { get; set; }
    }
    public class Mcapitulos
    {
        public string ID { get; set; }
        public string Poster { get; set; }
        public string Nombre { get; set; }

        public string? Descripcion { get; set; }
        public string Videos { get; set; }
    }
}
