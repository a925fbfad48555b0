/*
 * Reads movie lists from Firebase nodes and turns each child record into an Mpeliculas whose ID is
 * that child's key. The two methods use different shared clients, Csaga.firebase and
 * Cconexion.firebase.
 */
using Firebase.Database.Query;
using FenreLor.Conexion;
using FenreLor.Modelo;

namespace FenreLor.Datos;
public class DatoSagas
{
    public async Task<List<Mpeliculas>> Marvelcomic()
    {
        var query = Csaga.firebase.Child("Marvel"); // Nombre de la colección
        var collection = await query.OnceAsync<Mpeliculas>();
        // Fondo is copied here but no season fields. ID comes from item.Key, not from the stored
        // object.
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
            Fondo = item.Object.Fondo,

            ID = item.Key
        }).ToList();
    }

    public async Task<List<Mpeliculas>> MostrarPeliculasID(string peliculasId)
    {
        var collection = await Cconexion.firebase.Child("Sagawarner").Child(peliculasId).OnceAsync<Mpeliculas>();
        // Only ID, Poster, Videos, Nombre and Descripcion are set; every other property keeps its
        // default.
        return collection.Select(item => new Mpeliculas
        {
            ID = item.Key,
            Poster = item.Object.Poster,
            Videos = item.Object.Videos,
            Nombre = item.Object.Nombre,
            Descripcion = item.Object.Descripcion,

        }).ToList();
    }
}
