namespace FenreLor.Modelo
{
    /// <summary>
    /// A business record of a user; foto is the photo the catalogue shows for that user.
    /// </summary>
    public class Mnegocios
    {
        public string idnegocio { get; set; }
        public string idusuario { get; set; }
        public string foto { get; set; }
    }
}
