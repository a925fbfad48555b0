/*
 * Reads series lists through the shared Cseries.firebase client, one fixed Firebase node per
 * method. Each method takes no arguments, makes one OnceAsync read of its node, and projects every
 * child into a new Mpeliculas. All methods copy the same fields, including Season1 to Season5, and
 * take ID from the child's key. The class holds no state of its own, so the methods can be called
 * in any order, and each call returns a fresh list.
 */
using FenreLor.Modelo;

namespace FenreLor.Datos;

/// <summary>
/// The seven methods differ only in the node name they read, so a change to the shared projection
/// must be repeated in each one.
/// </summary>
public class DatoSeries
{
    public async Task<List<Mpeliculas>> Seriecard()
    {
        // Reads every child of SerieCarusel in one call, and each item pairs the child's key with
        // its JSON deserialized as Mpeliculas. Nothing here catches errors, so a failed read comes
        // out of the await as an exception to the caller.
        var colleccion = await FenreLor.Conexion.Cseries.firebase.Child("SerieCarusel").OnceAsync<Mpeliculas>();
        // A new object is built rather than returning item.Object so that ID can be set from
        // item.Key. Fondo, Icono, Capitulo and the rating and view fields are not copied, so they
        // stay null, false or zero. A property added to Mpeliculas is filled only if it is added
        // to this list in every method.
        return colleccion.Select(item => new Mpeliculas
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
            Season1 = item.Object.Season1,
            Season2 = item.Object.Season2,
            Season3 = item.Object.Season3,
            Season4 = item.Object.Season4,
            Season5 = item.Object.Season5,
            ID = item.Key
        }).ToList();
    }

    /// <summary>
    /// Same projection as Seriecard, read from the SerieEstreno node.
    /// </summary>
    public async Task<List<Mpeliculas>> Serieestreno()
    {
        // Each call reads the node again, because this class keeps no cached results between
        // calls.
        var colleccion = await FenreLor.Conexion.Cseries.firebase.Child("SerieEstreno").OnceAsync<Mpeliculas>();
        return colleccion.Select(item => new Mpeliculas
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
            Season1 = item.Object.Season1,
            Season2 = item.Object.Season2,
            Season3 = item.Object.Season3,
            Season4 = item.Object.Season4,
            Season5 = item.Object.Season5,
            ID = item.Key
        }).ToList();

    }

    /// <summary>
    /// Same projection as Seriecard, read from SerieAccion.
    /// </summary>
    public async Task<List<Mpeliculas>> Serieaccion()
    {
        var colleccion = await FenreLor.Conexion.Cseries.firebase.Child("SerieAccion").OnceAsync<Mpeliculas>();
        return colleccion.Select(item => new Mpeliculas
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
            Season1 = item.Object.Season1,
            Season2 = item.Object.Season2,
            Season3 = item.Object.Season3,
            Season4 = item.Object.Season4,
            Season5 = item.Object.Season5,
            ID = item.Key


        }).ToList();

    }

    /// <summary>
    /// Same projection as Seriecard, read from SerieCrimen.
    /// </summary>
    public async Task<List<Mpeliculas>> Seriecrimen()
    {
        var colleccion = await FenreLor.Conexion.Cseries.firebase.Child("SerieCrimen").OnceAsync<Mpeliculas>();
        return colleccion.Select(item => new Mpeliculas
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
            Season1 = item.Object.Season1,
            Season2 = item.Object.Season2,
            Season3 = item.Object.Season3,
            Season4 = item.Object.Season4,
            Season5 = item.Object.Season5,
            ID = item.Key



        }).ToList();
    }

    /// <summary>
    /// Same projection as Seriecard, read from SerieDrama.
    /// </summary>
    public async Task<List<Mpeliculas>> Seriedrama()
    {
        var colleccion = await FenreLor.Conexion.Cseries.firebase.Child("SerieDrama").OnceAsync<Mpeliculas>();
        return colleccion.Select(item => new Mpeliculas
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
            Season1 = item.Object.Season1,
            Season2 = item.Object.Season2,
            Season3 = item.Object.Season3,
            Season4 = item.Object.Season4,
            Season5 = item.Object.Season5,
            ID = item.Key


        }).ToList();
    }

    /// <summary>
    /// Same projection as Seriecard, read from SerieReality.
    /// </summary>
    public async Task<List<Mpeliculas>> Seriereality()
    {
        var colleccion = await FenreLor.Conexion.Cseries.firebase.Child("SerieReality").OnceAsync<Mpeliculas>();
        return colleccion.Select(item => new Mpeliculas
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
            Season1 = item.Object.Season1,
            Season2 = item.Object.Season2,
            Season3 = item.Object.Season3,
            Season4 = item.Object.Season4,
            Season5 = item.Object.Season5,
            ID = item.Key


        }).ToList();

    }

    public async Task<List<Mpeliculas>> Serieciencia()
    {
        // The node read here is SerieScifi, so renaming it in the database means changing this
        // string, not the method name.
        var colleccion = await FenreLor.Conexion.Cseries.firebase.Child("SerieScifi").OnceAsync<Mpeliculas>();
        return colleccion.Select(item => new Mpeliculas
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
            Season1 = item.Object.Season1,
            Season2 = item.Object.Season2,
            Season3 = item.Object.Season3,
            Season4 = item.Object.Season4,
            Season5 = item.Object.Season5,
            ID = item.Key


        }).ToList();

    }
}
