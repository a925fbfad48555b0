using FenreLor.Conexion;
using FenreLor.Modelo;

namespace FenreLor.VistaModelo
{
    /// <summary>
    /// Reads the "Negocios" records of the accounts database.
    /// </summary>
    public class VMnegocios : BaseViewModel
    {
        /// <summary>
        /// The records whose idusuario is that of the given object; idnegocio comes from the key.
        /// </summary>
        public async Task<List<Mnegocios>> MostrarNegociosPorIduser(Mnegocios parametros)
        {
            var collection = await CLogin.firebase.Child("Negocios").OnceAsync<Mnegocios>();
            return collection.Where(item => item.Object.idusuario == parametros.idusuario)
                .Select(item => new Mnegocios
                {
                    idnegocio = item.Key,
                    idusuario = item.Object.idusuario,
                    foto = item.Object.foto
                }).ToList();
        }
    }
}
