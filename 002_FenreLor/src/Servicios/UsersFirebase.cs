using FenreLor.Conexion;
using FenreLor.Modelo;

namespace FenreLor.Servicios
{
    /// <summary>
    /// Reads account records from Usuarios; the last record read is kept in the static members.
    /// </summary>
    public static class UsersFirebase
    {
        public static string Nombres { get; set; }
        public static string Correo { get; set; }
        public static string Foto { get; set; }

        /// <summary>
        /// Loads the record whose Correo is <paramref name="email"/>; nothing changes when there is none.
        /// </summary>
        public static async Task GetModeloUsuario(string email)
        {
            var usuarios = await CLogin.firebase.Child("Usuarios").OnceAsync<Musuarios>();
            var usuario = usuarios.Select(u => u.Object).FirstOrDefault(u => string.Equals(u.Correo, email, StringComparison.OrdinalIgnoreCase));
            if (usuario == null)
                return;
            Nombres = usuario.Nombres;
            Correo = usuario.Correo;
            Foto = usuario.Foto;
        }
    }
}
