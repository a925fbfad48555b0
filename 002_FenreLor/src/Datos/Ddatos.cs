/*
 * Reads film lists from Firebase Realtime Database. Each public method pairs one client from
 * FenreLor.Conexion with a node name and hands both to Leer, so several rows share one database;
 * for example, Accion and CienciaFiccion both use CaccionC. Leer loads the node once and copies
 * each child into a new Mpeliculas.
 */
using Firebase.Database;
using FenreLor.Conexion;
using FenreLor.Modelo;

namespace FenreLor.Datos
{
    /// <summary>
    /// Film readers for the genre rows and the search. Each reads one node of its database; ID
    /// comes from the node key, as in Dcategorias.
    /// </summary>
    public class Ddatos
    {
        public Task<List<Mpeliculas>> Peliculasaccion() => Leer(CaccionC.firebase, "Accion");
        public Task<List<Mpeliculas>> CienciaF() => Leer(CaccionC.firebase, "CienciaFiccion");
        public Task<List<Mpeliculas>> Estreno() => Leer(CEstreno.firebase, "Estrenos");
        public Task<List<Mpeliculas>> Anime1() => Leer(CAnimeOtaku.firebase, "Anime");
        public Task<List<Mpeliculas>> Anime2() => Leer(CAnimeOtaku.firebase, "Otaku");
        public Task<List<Mpeliculas>> ComediaR() => Leer(CComediaMusica.firebase, "Comedia");
        public Task<List<Mpeliculas>> MusicaBaile() => Leer(CComediaMusica.firebase, "Musica");
        public Task<List<Mpeliculas>> TerrorSuspenso() => Leer(CTerrorWester.firebase, "Terror");
        public Task<List<Mpeliculas>> Wester() => Leer(CTerrorWester.firebase, "Wester");
        public Task<List<Mpeliculas>> SugerenciasPeli() => Leer(Cconexion.firebase, "Sugerencias");

        static async Task<List<Mpeliculas>> Leer(FirebaseClient firebase, string nodo)
        {
            // OnceAsync fetches all children of the node in a single read and does not listen for
            // later changes.
            var collection = await firebase.Child(nodo).OnceAsync<Mpeliculas>();
            // Every field is copied from the stored object except ID, which is taken from the
            // child's key. The list keeps the order in which the children came back.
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
