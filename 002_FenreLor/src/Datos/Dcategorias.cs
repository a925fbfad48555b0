/*
 * Loads the Portadaficcion node through Cconexion.firebase and maps each child to an Mpeliculas
 * keyed by its Firebase key.
 */
using FenreLor.Conexion;
using FenreLor.Modelo;

namespace FenreLor.Datos
{
    public class Dcategorias
    {
        public async Task<List<Mpeliculas>> SliderPelicula()
        {
            var collection = await Cconexion.firebase.Child("Portadaficcion").OnceAsync<Mpeliculas>();
            // Unlike Marvelcomic and the series readers, this copies neither Fondo nor the season
            // fields, so they stay null for these items.
            return collection.Select(item => new Mpeliculas
            {
                Poster = item.Object.Poster,
                Slider = item.Object.Slider,
                Videos = item.Object.Videos,
                Nombre = item.Object.Nombre,
                Descripcion = item.Object.Descripcion,
                Poster2 = item.Object.Poster2,
                Tiempo = item.Object.Tiempo,
                Trailer = item.Object.Trailer,
                Categoria = item.Object.Categoria,
                Calidad = item.Object.Calidad,
                Año = item.Object.Año,
                ID = item.Key
            }).ToList();
        }

    }
}
