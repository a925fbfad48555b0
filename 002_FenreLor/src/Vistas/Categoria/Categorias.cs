/*
 * Each category page is a CategoriaPagina given a title and the names it binds, passed as strings.
 * A misspelt name is therefore not caught by the compiler.
 */
namespace FenreLor.Vistas.Categoria;

public class CategoriaAccion() : CategoriaPagina("Acción", "ListaaccionMostrada", "LoadMoreCommand");
public class CienciaFiccion() : CategoriaPagina("Ciencia ficción", "Listaciencia", "LoadMoreCommandc");
public class CategoriaTerror() : CategoriaPagina("Terror", "Listaterror", "LoadMoreTerrores");
public class CategoriaOtaku() : CategoriaPagina("Otaku", "AnimesOtaku", "LoadMoreOtakus");
public class CategoriaBaile() : CategoriaPagina("Música", "Listamusica", "LoadMoreBailes");
public class CategoriaAnime() : CategoriaPagina("Anime", "Listaanime", "LoadMoreAnimes");
public class CategoriaComedia() : CategoriaPagina("Comedia", "Listacomedia", "LoadMoreComedias");
/// <summary>
/// Series passes null in the third place and supplies a fourth name, IrSerieCommand, instead.
/// </summary>
public class CategoriaSeries() : CategoriaPagina("Series", "Listaseries", null, "IrSerieCommand");
public class CategoriaEstreno() : CategoriaPagina("Estrenos", "Listaestrenos", "LoadMoreEstreno");
public class CategoriaWester() : CategoriaPagina("Wester", "Listawester", "LoadMoreWesterr");
public class CategoriaSaga() : CategoriaPagina("Sagas", "ListaSagas", "LoadMoreSagass");
