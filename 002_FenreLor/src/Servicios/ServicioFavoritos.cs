using Firebase.Database.Query;
using FenreLor.Conexion;
using FenreLor.Modelo;

namespace FenreLor.Servicios;

/// <summary>
/// The signed-in user's favourites (films and series): Cfavoritos node "Favoritos/{Mpeliculas.Idkey}/{title ID}",
/// each an Mpeliculas-shaped record. Without a signed-in user (no Idkey) there is no user node: the list is empty,
/// nothing is a favourite and nothing is saved or removed.
/// </summary>
public class ServicioFavoritos
{
    static bool SinSesion => Mpeliculas.Idkey == null;

    static ChildQuery Usuario => Cfavoritos.firebase.Child("Favoritos").Child(Mpeliculas.Idkey);

    static ChildQuery Nodo(string id) => Usuario.Child(id);

    /// <summary>The user's favourites; each ID comes from its node key.</summary>
    public async Task<List<Mpeliculas>> Favoritos() => SinSesion ? new List<Mpeliculas>() :
        (await Usuario.OnceAsync<Mpeliculas>()).Select(item => { item.Object.ID = item.Key; return item.Object; }).ToList();

    public async Task<bool> EsFavorito(string id) => !SinSesion && await Nodo(id).OnceSingleAsync<Mpeliculas>() != null;

    public Task GuardarFavorito(string id, string nombre, string poster, string slider) => SinSesion ? Task.CompletedTask :
        Nodo(id).PutAsync(new { ID = id, Nombre = nombre, Poster = poster, Slider = slider });

    public Task EliminarFavorito(string id) => SinSesion ? Task.CompletedTask : Nodo(id).DeleteAsync();
}
