namespace FenreLor.Modelo
{
    /// <summary>
    /// An account record under Usuarios/{user id}; Foto may be null.
    /// </summary>
    public class Musuarios
    {
        public string Nombres { get; set; }
        public string Correo { get; set; }
        public string Foto { get; set; }
    }
}
