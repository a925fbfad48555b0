using Firebase.Database.Query;
using FenreLor.Conexion;
using FenreLor.Modelo;

namespace FenreLor.Servicios;

/// <summary>
/// The signed-in user's favourites (films and series): Cfavoritos node "Favoritos/{Mpeliculas.Idkey}/{title ID}",
/// each an Mpeliculas-shaped record.
/// </summary>
public class ServicioFavoritos
{
    static ChildQuery Nodo(string id) => Cfavoritos.firebase.Child("Favoritos").Child(Mpeliculas.Idkey).Child(id);

    public async Task<bool> EsFavorito(string id) => await Nodo(id).OnceSingleAsync<Mpeliculas>() != null;

    public Task GuardarFavorito(string id, string nombre, string poster, string slider) =>
        Nodo(id).PutAsync(new { ID = id, Nombre = nombre, Poster = poster, Slider = slider });

    public Task EliminarFavorito(string id) => Nodo(id).DeleteAsync();
}
