/*
 * Describes a review that links idnegocio and idusuario, with the rating in calificacion kept as a
 * string.
 */
namespace FenreLor.Modelo
{
    public class Mresenias
    {
        public string calificacion { get; set; }
        public string idnegocio { get; set; }
        public string idusuario { get; set; }
        public string reseña { get; set; }
        public string idcalificacion { get; set; }
        public string? foto { get; set; }
        public string? nombre { get; set; }

    }
}
