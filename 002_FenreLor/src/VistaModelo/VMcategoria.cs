/*
 * Backs the page that lists films and series by genre. Each genre is loaded twice over: the whole
 * list from the data layer is kept in a private List, and only its first page of 21 is published
 * in an ObservableCollection the view binds to. The LoadMore commands then append the next page
 * from the private list. Separate TMDb lists are fetched through TMDbLib or TmdbApiClient and
 * published whole. Navigation commands push detail, list and profile pages on the INavigation
 * given to the constructor, and several of them request an interstitial ad first, which the shared
 * handlers show once it loads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Microsoft.Maui.Controls;
using FenreLor.Datos;
using FenreLor.Modelo;
using FenreLor.ServiciosTmdb;
using FenreLor.Vistas;
using FenreLor.Vistas.ListaSeries;
using System.Collections.ObjectModel;
using TMDbLib.Client;
using static Microsoft.Maui.ApplicationModel.Permissions;
using Plugin.MauiMTAdmob;

namespace FenreLor.VistaModelo
{
    /// <summary>
    /// For each paged genre there are two parts that must stay in step: a private List holding
    /// every item the data call returned, and a public ObservableCollection holding the pages shown
    /// so far, plus a page counter.
    /// </summary>
    public class VMcategoria : BaseViewModel
    {
        /// <summary>
        /// navigation must be the INavigation of the hosting page; every Ir method, VerAhora and
        /// Volver push onto or pop from it.
        /// </summary>
        public VMcategoria(INavigation navigation)
        {
            Navigation = navigation;
            // None of these loads is awaited. Each runs up to its first pending await and the
            // constructor moves on, so every list property stays null until its own load finishes,
            // and the loads complete in no fixed order.
            PeliculaEstreno();
            Peliculasaccion();
            ListaMovies();
            Verseries();
            PeliCienciaficcion();
            Comedias();
            VerAnime();
            BaileDance();
            PeliculaSagas();
            VerOtaku();
            VerTerror();
            VerWester();
            // Cargar películas mejor valoradas
            PeliculasPopulares();

            // Puedes cargar más películas o series populares según necesites
            SeriesPopulares();

            //Proximos estrenos TMDB
            SeriesPopularesValoradas();

            //pelicula TMDB
            LoadMoviesAsync();

            //CIENCIA FICCION
            LoadMoreCommandc = new Command(LoadMoreciencia);

            //COMEDIAS
            LoadMoreComedias = new Command(LoadMoreComedia);

            //BAILE
            LoadMoreBailes = new Command(LoadMoreBaile);

            //SAGAS
            LoadMoreSagass = new Command(LoadMoreSagas);

            //ANIMES
            LoadMoreAnimes = new Command(LoadMoreAnime);

            //ESTRENOS

            LoadMoreEstreno = new Command(LoadEstreno);
            //WESTER
            LoadMoreWesterr = new Command(LoadMoreWester);

            //TERROR
            LoadMoreTerrores = new Command(LoadMoreTerror);

            //OTAKU
            LoadMoreOtakus = new Command(LoadMoreOtaku);

            //ACCION
            LoadMoreCommand = new Command(LoadMoreMovies);








            // These handlers are added to the shared CrossMauiMTAdmob.Current instance, each once:
            // a new VMcategoria removes the one already there before adding it. An interstitial is
            // shown as soon as it finishes loading, whatever page is on screen by then.
            CrossMauiMTAdmob.Current.OnInterstitialLoaded -= MostrarInterstitial;
            CrossMauiMTAdmob.Current.OnInterstitialLoaded += MostrarInterstitial;

            // The rewarded handler is wired the same way as the interstitial one, although no
            // method in this class requests a rewarded ad.
            CrossMauiMTAdmob.Current.OnRewardedLoaded -= MostrarRewarded;
            CrossMauiMTAdmob.Current.OnRewardedLoaded += MostrarRewarded;
        }

        /// <summary>
        /// Both handlers are static, so the delegate has no target object and the one built by any
        /// instance compares equal to another. That is what lets the -= in a later constructor
        /// remove the one added by an earlier instance.
        /// </summary>
        static void MostrarInterstitial(object sender, EventArgs e) => CrossMauiMTAdmob.Current.ShowInterstitial();

        static void MostrarRewarded(object sender, EventArgs e) => CrossMauiMTAdmob.Current.ShowRewarded();

        /// <summary>
        /// The ten LoadMore commands are created once in the constructor and never replaced. Each
        /// one runs its genre's LoadMore method with no parameter and no can-execute check.
        /// </summary>
        public ICommand LoadMoreCommand { get; }
        public ICommand LoadMoreCommandc { get; }
        public ICommand LoadMoreEstreno { get; }
        public ICommand LoadMoreAnimes { get; }
        public ICommand LoadMoreSagass { get; }
        public ICommand LoadMoreComedias { get; }
        public ICommand LoadMoreBailes { get; }
        public ICommand LoadMoreOtakus { get; }
        public ICommand LoadMoreTerrores { get; }
        public ICommand LoadMoreWesterr { get; }
        /// <summary>
        /// Each of the ten LoadMore methods has its own page counter, so advancing one genre leaves
        /// the offset of every other genre as it was.
        /// </summary>
        void LoadMoreMovies()
        {
            // The counter is raised before anything is read, so it advances even when the page
            // turns out empty. With 30 action items, the first call sets the counter to 2, skips
            // 21 and adds 9; the second call sets it to 3, skips 42 and adds none; later calls
            // keep counting. If Peliculasaccion has not finished yet, _listaaccion is still null
            // and Skip throws ArgumentNullException.
            _pageAccion++;

            // Get the items for the current page
            var itemsToAdd = _listaaccion.Skip(_pageSize * (_pageAccion - 1)).Take(_pageSize);

            // Add the items to the ObservableCollection
            foreach (var item in itemsToAdd)
            {
                // Each Add raises its own CollectionChanged, so a bound list grows item by item
                // without the collection being replaced.
                ListaaccionMostrada.Add(item);
            }
        }

        /// <summary>
        /// Same paging as LoadMoreMovies, over the science fiction list and its own counter.
        /// </summary>
        void LoadMoreciencia()
        {
            // This method reads _listaciencia but appends to Listaciencia, whose backing field is
            // _listacienciaPagina. The two names look alike but hold different lists.
            _pageCiencia++;

            // Get the items for the current page
            var itemsToAdd = _listaciencia.Skip(_pageSize * (_pageCiencia - 1)).Take(_pageSize);

            // Add the items to the ObservableCollection
            foreach (var item in itemsToAdd)
            {
                Listaciencia.Add(item);
            }
        }

        /// <summary>
        /// Pages _listaestrenos into Listaestrenos, whose backing field is _listaestrenoss.
        /// </summary>
        void LoadEstreno()
        {
            _pageEstreno++;

            // Get the items for the current page
            var itemsToAdd = _listaestrenos.Skip(_pageSize * (_pageEstreno - 1)).Take(_pageSize);

            // Add the items to the ObservableCollection
            foreach (var item in itemsToAdd)
            {
                Listaestrenos.Add(item);
            }
        }

        /// <summary>
        /// Pages _listaanime into Listaanime, whose backing field is _listaanimep.
        /// </summary>
        void LoadMoreAnime()
        {
            _pageAnime++;

            // Get the items for the current page
            var itemsToAdd = _listaanime.Skip(_pageSize * (_pageAnime - 1)).Take(_pageSize);

            // Add the items to the ObservableCollection
            foreach (var item in itemsToAdd)
            {
                Listaanime.Add(item);
            }
        }

        /// <summary>
        /// The source _sagas is also exposed as ListaSagas1. Assigning that property from outside
        /// changes where later pages come from, while ListaSagas keeps the items already shown.
        /// </summary>
        void LoadMoreSagas()
        {
            _pageSagas++;

            // Get the items for the current page
            var itemsToAdd = _sagas.Skip(_pageSize * (_pageSagas - 1)).Take(_pageSize);

            // Add the items to the ObservableCollection
            foreach (var item in itemsToAdd)
            {
                ListaSagas.Add(item);
            }
        }

        /// <summary>
        /// Pages _listacomedia into Listacomedia, using the same arithmetic and counter rule as
        /// LoadMoreMovies.
        /// </summary>
        void LoadMoreComedia()
        {
            _pageComedia++;

            // Get the items for the current page
            var itemsToAdd = _listacomedia.Skip(_pageSize * (_pageComedia - 1)).Take(_pageSize);

            // Add the items to the ObservableCollection
            foreach (var item in itemsToAdd)
            {
                Listacomedia.Add(item);
            }
        }
        /// <summary>
        /// Pages _listamusica, loaded by BaileDance, into Listamusica.
        /// </summary>
        void LoadMoreBaile()
        {
            _pageBaile++;

            // Get the items for the current page
            var itemsToAdd = _listamusica.Skip(_pageSize * (_pageBaile - 1)).Take(_pageSize);

            // Add the items to the ObservableCollection
            foreach (var item in itemsToAdd)
            {
                Listamusica.Add(item);
            }
        }

        /// <summary>
        /// Pages _animesotaku, loaded from Ddatos.Anime2, into AnimesOtaku. This pair is kept apart
        /// from the Anime1 pair paged by LoadMoreAnime.
        /// </summary>
        void LoadMoreOtaku()
        {
            _pageOtaku++;

            // Get the items for the current page
            var itemsToAdd = _animesotaku.Skip(_pageSize * (_pageOtaku - 1)).Take(_pageSize);

            // Add the items to the ObservableCollection
            foreach (var item in itemsToAdd)
            {
                AnimesOtaku.Add(item);
            }
        }
        /// <summary>
        /// Pages _listaterror into Listaterror.
        /// </summary>
        void LoadMoreTerror()
        {
            _pageTerror++;

            // Get the items for the current page
            var itemsToAdd = _listaterror.Skip(_pageSize * (_pageTerror - 1)).Take(_pageSize);

            // Add the items to the ObservableCollection
            foreach (var item in itemsToAdd)
            {
                Listaterror.Add(item);
            }
        }
        /// <summary>
        /// Pages _listawester into Listawester. This is the last of the ten paged genres.
        /// </summary>
        void LoadMoreWester()
        {
            _pageWester++;

            // Get the items for the current page
            var itemsToAdd = _listawester.Skip(_pageSize * (_pageWester - 1)).Take(_pageSize);

            // Add the items to the ObservableCollection
            foreach (var item in itemsToAdd)
            {
                Listawester.Add(item);
            }
        }


        /// <summary>
        /// Holds the western items shown so far. It is replaced by VerWester and extended by
        /// LoadMoreWester.
        /// </summary>
        private ObservableCollection<Mpeliculas> _listaWester;
        public ObservableCollection<Mpeliculas> Listawester
        {
            get => _listaWester;
            set => SetValue(ref _listaWester, value);
        }

        private string _Texto;
        private ObservableCollection<MoviesTmdb> _peliTmdbok;
        /// <summary>
        /// This setter assigns the field and calls OnPropertyChanged itself instead of going
        /// through SetValue. It therefore notifies on every assignment, even when the same
        /// collection is assigned again.
        /// </summary>
        public ObservableCollection<MoviesTmdb> PeliTmdbok
        {
            get => _peliTmdbok;
            set
            {
                _peliTmdbok = value;
                OnPropertyChanged(nameof(PeliTmdbok));
            }
        }

        /// <summary>
        /// Holds the saga items shown so far; the full list behind it is _sagas.
        /// </summary>
        private ObservableCollection<Mpeliculas> _listaSagas;
        public ObservableCollection<Mpeliculas> ListaSagas
        {
            get => _listaSagas;
            set => SetValue(ref _listaSagas, value);
        }


        private List<Mpeliculas> _sagas;
        /// <summary>
        /// Exposes the full saga list that LoadMoreSagas pages through, not the shown part.
        /// </summary>
        public List<Mpeliculas> ListaSagas1
        {
            get => _sagas;
            set => SetValue(ref _sagas, value);
        }


        //Peliculas mejor valoradas TMDB
        private ObservableCollection<MoviesTmdb> _movies;
        /// <summary>
        /// Filled by PeliculasPopulares with TMDb top-rated movies.
        /// </summary>
        public ObservableCollection<MoviesTmdb> Movies
        {
            get => _movies;
            set
            {
                _movies = value;
                OnPropertyChanged(nameof(Movies));
            }
        }

        private ObservableCollection<MoviesTmdb> _seriespopular;
        /// <summary>
        /// Filled by SeriesPopulares from the tv/top_rated endpoint.
        /// </summary>
        public ObservableCollection<MoviesTmdb> SeriesPopular
        {
            get => _seriespopular;
            set
            {
                _seriespopular = value;
                OnPropertyChanged(nameof(SeriesPopular));
            }
        }


        //Proximos estrenos TMDB
        private ObservableCollection<MoviesTmdb> _popularseries;
        /// <summary>
        /// Filled by SeriesPopularesValoradas, which reads TMDb's upcoming movie list.
        /// </summary>
        public ObservableCollection<MoviesTmdb> PopularSeries
        {
            get => _popularseries;
            set
            {
                _popularseries = value;
                OnPropertyChanged(nameof(PopularSeries));
            }
        }

        //HASTA AQUI
        public string Texto
        {
            get => _Texto;
            set => SetValue(ref _Texto, value);
        }

        private List<Mpeliculas> _names;
        /// <summary>
        /// This is both the size of the first page every load publishes and the step of every
        /// LoadMore. If it were changed after a load, later pages would shift: with 21 shown, a
        /// value of 10 would make the next call skip 10 and add items 10 to 19 again.
        /// </summary>
        private int _pageSize = 21;
        /// <summary>
        /// The last page shown of each genre. They start at 1 because the initial loads already show
        /// page 1. They are never reset when a list is reloaded.
        /// </summary>
        private int _pageAccion = 1, _pageCiencia = 1, _pageEstreno = 1, _pageAnime = 1, _pageSagas = 1,
            _pageComedia = 1, _pageBaile = 1, _pageOtaku = 1, _pageTerror = 1, _pageWester = 1;

        public List<Mpeliculas> Names
        {
            get => _names;
            set => SetValue(ref _names, value);
        }




        /// 
        ///Lista de peliculasMostrada PARA VP O PARA OCULTAR LOS CONTROLES
        /// 

        private ObservableCollection<Mpeliculas> _listaaccionMostrada;
        /// <summary>
        /// Holds the shown part of _listaaccion. Listaaccion exposes the full list.
        /// </summary>
        public ObservableCollection<Mpeliculas> ListaaccionMostrada
        {
            get => _listaaccionMostrada;
            set => SetValue(ref _listaaccionMostrada, value);
        }

        /// 
        ///Lista de Ciencia ficcion PARA VP O PARA OCULTAR LOS CONTROLES
        /// 

        private ObservableCollection<Mpeliculas> _listacienciaPagina;
        /// <summary>
        /// Holds the science fiction items shown so far; the full list behind it is _listaciencia.
        /// </summary>
        public ObservableCollection<Mpeliculas> Listaciencia
        {
            get => _listacienciaPagina;
            set => SetValue(ref _listacienciaPagina, value);
        }


        /// 
        ///Lista de Estrenos PARA VP O PARA OCULTAR LOS CONTROLES
        /// 

        private ObservableCollection<Mpeliculas> _listaestrenoss;
        /// <summary>
        /// Holds the premiere items shown so far; the full list behind it is _listaestrenos.
        /// </summary>
        public ObservableCollection<Mpeliculas> Listaestrenos
        {
            get => _listaestrenoss;
            set => SetValue(ref _listaestrenoss, value);
        }






        private List<Mpeliculas> _agregado;

        public List<Mpeliculas> Agregado
        {
            get => _agregado;
            set => SetValue(ref _agregado, value);
        }


        private List<Mpeliculas> _listamovies;
        /// <summary>
        /// Set whole by ListaMovies, with no paging, private copy or counter.
        /// </summary>
        public List<Mpeliculas> Listamovie
        {
            get => _listamovies;
            set => SetValue(ref _listamovies, value);
        }


        private List<Mpeliculas> _listaaccion;
        /// <summary>
        /// Assigning this property replaces the source that LoadMoreMovies reads. It does not touch
        /// ListaaccionMostrada or _pageAccion, so the next page is cut from the new list at the old
        /// offset.
        /// </summary>
        public List<Mpeliculas> Listaaccion
        {
            get => _listaaccion;
            set => SetValue(ref _listaaccion, value);
        }

        private List<Mpeliculas> _listasugerencia;
        public List<Mpeliculas> Listasugerencia
        {
            get => _listasugerencia;
            set => SetValue(ref _listasugerencia, value);
        }

        private List<Mpeliculas> _listaseries;
        /// <summary>
        /// Set whole by Verseries, with no paging.
        /// </summary>
        public List<Mpeliculas> Listaseries
        {
            get => _listaseries;
            set => SetValue(ref _listaseries, value);
        }


        private ObservableCollection<Mpeliculas> _listaMusica;
        /// <summary>
        /// Holds the music and dance items shown so far.
        /// </summary>
        public ObservableCollection<Mpeliculas> Listamusica
        {
            get => _listaMusica;
            set => SetValue(ref _listaMusica, value);
        }

        private ObservableCollection<Mpeliculas> _listaComedia;
        /// <summary>
        /// Holds the comedy items shown so far.
        /// </summary>
        public ObservableCollection<Mpeliculas> Listacomedia
        {
            get => _listaComedia;
            set => SetValue(ref _listaComedia, value);
        }

        private ObservableCollection<Mpeliculas> _listaTerror;
        /// <summary>
        /// Holds the horror items shown so far.
        /// </summary>
        public ObservableCollection<Mpeliculas> Listaterror
        {
            get => _listaTerror;
            set => SetValue(ref _listaTerror, value);
        }

        //Peliculas..............
        private List<Mpeliculas> _peliculas;

        public List<Mpeliculas> Peliculas
        {
            get => _peliculas;
            set => SetValue(ref _peliculas, value);
        }


        private List<Mpeliculas> _animes;

        public List<Mpeliculas> Animes
        {
            get => _animes;
            set => SetValue(ref _animes, value);
        }



        private ObservableCollection<Mpeliculas> _animesOtaku;

        /// <summary>
        /// Holds the shown part of the Anime2 list.
        /// </summary>
        public ObservableCollection<Mpeliculas> AnimesOtaku
        {
            get => _animesOtaku;
            set => SetValue(ref _animesOtaku, value);
        }

        private ObservableCollection<Mpeliculas> _listaanimep;
        public ObservableCollection<Mpeliculas> Listaanime
        {
            get => _listaanimep;
            set => SetValue(ref _listaanimep, value);
        }

        /// <summary>
        /// These full lists have no public accessor. Only their load method assigns each one, and
        /// only their LoadMore method reads it afterwards.
        /// </summary>
        private List<Mpeliculas> _listaanime;
        private List<Mpeliculas> _listamusica;
        private List<Mpeliculas> _listacomedia;
        private List<Mpeliculas> _listaciencia;
        private List<Mpeliculas> _listaterror;
        private List<Mpeliculas> _animesotaku;
        private List<Mpeliculas> _listawester;

        private List<Mpeliculas> _scaner;
        public List<Mpeliculas> Scaner
        {
            get => _scaner;
            set => SetValue(ref _scaner, value);
        }

        private List<Mpeliculas> _listaestrenos;
        

        /// <summary>
        /// Every genre load follows the same two steps. It first keeps the whole returned list in
        /// the private field, then publishes a new collection with its first _pageSize items, or
        /// all of them when there are fewer. If the call returns null, Take throws and the shown
        /// collection keeps its previous value.
        /// </summary>
        public async Task PeliculaEstreno()
        {
            _listaestrenos = await new Ddatos().Estreno();
            Listaestrenos = new ObservableCollection<Mpeliculas>(_listaestrenos.Take(_pageSize));
        }

        
        /// <summary>
        /// Same two steps as PeliculaEstreno, with DatoSagas as the source.
        /// </summary>
        public async Task PeliculaSagas()
        {
            _sagas = await new DatoSagas().Marvelcomic();
            ListaSagas = new ObservableCollection<Mpeliculas>(_sagas.Take(_pageSize));
        }
        /// <summary>
        /// Publishes page 1 of the action list. This matches _pageAccion starting at 1, so the
        /// first LoadMore adds page 2.
        /// </summary>
        public async Task Peliculasaccion()
        {
            _listaaccion = await new Ddatos().Peliculasaccion();
            ListaaccionMostrada = new ObservableCollection<Mpeliculas>(_listaaccion.Take(_pageSize));
        }

        public async Task PeliCienciaficcion()
        {
            _listaciencia = await new Ddatos().CienciaF();
            Listaciencia = new ObservableCollection<Mpeliculas>(_listaciencia.Take(_pageSize));
        }

        /// <summary>
        /// Publishes the whole list from Dcategorias at once.
        /// </summary>
        public async Task ListaMovies()
        {
            Listamovie = await new Dcategorias().SliderPelicula();
        }

        /// <summary>
        /// Publishes the whole list from DatoSeries at once.
        /// </summary>
        public async Task Verseries()
        {
            Listaseries = await new DatoSeries().Seriecard();
        }
        /// <summary>
        /// Same two steps as PeliculaEstreno, for comedies.
        /// </summary>
        public async Task Comedias()
        {
            _listacomedia = await new Ddatos().ComediaR();
            Listacomedia = new ObservableCollection<Mpeliculas>(_listacomedia.Take(_pageSize));
        }

        /// <summary>
        /// Same two steps as PeliculaEstreno, for the Anime1 list.
        /// </summary>
        public async Task VerAnime()
        {
            _listaanime = await new Ddatos().Anime1();
            Listaanime = new ObservableCollection<Mpeliculas>(_listaanime.Take(_pageSize));
        }

        /// <summary>
        /// Same two steps as PeliculaEstreno, for music and dance.
        /// </summary>
        public async Task BaileDance()
        {
            _listamusica = await new Ddatos().MusicaBaile();
            Listamusica = new ObservableCollection<Mpeliculas>(_listamusica.Take(_pageSize));
        }

        /// <summary>
        /// Same two steps as PeliculaEstreno, for the Anime2 list.
        /// </summary>
        public async Task VerOtaku()
        {
            _animesotaku = await new Ddatos().Anime2();
            AnimesOtaku = new ObservableCollection<Mpeliculas>(_animesotaku.Take(_pageSize));
        }

        /// <summary>
        /// Same two steps as PeliculaEstreno, for horror.
        /// </summary>
        public async Task VerTerror()
        {
            _listaterror = await new Ddatos().TerrorSuspenso();
            Listaterror = new ObservableCollection<Mpeliculas>(_listaterror.Take(_pageSize));
        }

        /// <summary>
        /// Same two steps as PeliculaEstreno, for westerns.
        /// </summary>
        public async Task VerWester()
        {
            _listawester = await new Ddatos().Wester();
            Listawester = new ObservableCollection<Mpeliculas>(_listawester.Take(_pageSize));
        }






























        /// <summary>
        /// Fetches one page of TMDb's top-rated movie list and copies it into Movies. The
        /// constructor calls it with the defaults "es", page 1, no region and a token that never
        /// cancels.
        /// </summary>
        public async Task PeliculasPopulares(string language = "es", int page = 1, string region = null, CancellationToken cancellationToken = default)
        {


            // A new client is built on every call; it is not shared with the other TMDb methods.
            var client = new TMDbClient("YOUR_TMDB_API_KEY");

            var popularMovies = await client.GetMovieTopRatedListAsync(language, page, region, cancellationToken);

            // Convertir los resultados a tu modelo MoviesTmdb

            Movies = new ObservableCollection<MoviesTmdb>();
            // Movies was replaced with an empty collection just before this loop. The view
            // therefore first sees an empty list and then each result as it is added, in the order
            // TMDb returned them.
            foreach (var movie in popularMovies.Results)
            {
                // Only five fields are copied into MoviesTmdb, and the image paths are stored
                // exactly as TMDb returned them. Every other MoviesTmdb member keeps its default
                // value.
                Movies.Add(new MoviesTmdb
                {
                    // Asegúrate de mapear las propiedades correctamente si son diferentes
                    title = movie.Title,
                    poster_path = movie.PosterPath,
                    overview = movie.Overview,
                    backdrop_path = movie.BackdropPath,
                    video = movie.Video
                });
            }
        }

        /// <summary>
        /// Uses the project's TmdbApiClient instead of TMDbLib. It reads tv/top_rated with "es" and
        /// hands Results straight to the collection, with no field mapping. A null Results makes
        /// the ObservableCollection constructor throw.
        /// </summary>
        public async Task SeriesPopulares()
        {
            // Inicializar TmdbApiClient con tu API Key
            var tmdbClient = new TmdbApiClient("YOUR_TMDB_API_KEY");

            // Llamar al endpoint para obtener las series mejor valoradas
            var movieResult = await tmdbClient.GetAsync<MovieResult>("tv/top_rated", "es");

            // Asignar los resultados a la colección observable
            SeriesPopular = new ObservableCollection<MoviesTmdb>(movieResult.Results);
        }

        /// <summary>
        /// Despite filling PopularSeries, this method reads TMDb's upcoming movie list. It uses the
        /// same five-field copy and empty-then-add order as PeliculasPopulares.
        /// </summary>
        public async Task SeriesPopularesValoradas(string language = "es", int page = 1, string region = null, CancellationToken cancellationToken = default)
        {
            // Crear una instancia de TMDbClient usando tu clave de API
            var client = new TMDbClient("YOUR_TMDB_API_KEY");

            // Obtener la lista de próximos estrenos
            var popularMovies = await client.GetMovieUpcomingListAsync(language, page, region, cancellationToken);

            // Convertir los resultados a tu modelo Movies
            PopularSeries = new ObservableCollection<MoviesTmdb>();
            // Each upcoming movie becomes one item in PopularSeries, in the order TMDb returned
            // them.
            foreach (var movie in popularMovies.Results)
            {
                PopularSeries.Add(new MoviesTmdb
                {
                    // Asegúrate de mapear las propiedades correctamente si son diferentes
                    title = movie.Title,
                    poster_path = movie.PosterPath,
                    overview = movie.Overview,
                    backdrop_path = movie.BackdropPath,
                    video = movie.Video
                });
            }
        }

        /// <summary>
        /// Fetches TMDb's popular movie list into PeliTmdbok, with the same defaults and five-field
        /// copy as PeliculasPopulares.
        /// </summary>
        public async Task LoadMoviesAsync(string language = "es", int page = 1, string region = null, CancellationToken cancellationToken = default)
        {
            // Crear una instancia de TMDbClient usando tu clave de API
            var client = new TMDbClient("YOUR_TMDB_API_KEY");

            // Obtener la lista de películas populares
            var popularMovies = await client.GetMoviePopularListAsync(language, page, region, cancellationToken);

            // Convertir los resultados a tu modelo Movies
            PeliTmdbok = new ObservableCollection<MoviesTmdb>();
            // Because PeliTmdbok was replaced just before this loop, a view bound to it sees each
            // item arrive separately.
            foreach (var movie in popularMovies.Results)
            {
                PeliTmdbok.Add(new MoviesTmdb
                {
                    // Asegúrate de mapear las propiedades correctamente si son diferentes
                    title = movie.Title,
                    poster_path = movie.PosterPath,
                    overview = movie.Overview,
                    backdrop_path = movie.BackdropPath,
                    video = movie.Video
                });
            }
        }

        /// <summary>
        /// TMDb items open DetalleTMDB, without an ad request.
        /// </summary>
        async Task IrPeliculaTmdb(MoviesTmdb parametros)
        {
            await Navigation.PushAsync(new DetalleTMDB(parametros));

        }

        /// <summary>
        /// The interstitial is requested before the push. Through the constructor's
        /// OnInterstitialLoaded handler, it is shown whenever it finishes loading.
        /// </summary>
        async Task IrPelicula(Mpeliculas parametros)
        {
            CrossMauiMTAdmob.Current.LoadInterstitial("ca-app-pub-0000000000000000/0000000000");
            await Navigation.PushAsync(new DetallePelicula(parametros));

        }

        /// <summary>
        /// Works like IrPelicula, but opens DetalleSeries for the same Mpeliculas type.
        /// </summary>
        async Task IrSerie(Mpeliculas parametros)
        {
            CrossMauiMTAdmob.Current.LoadInterstitial("ca-app-pub-0000000000000000/0000000000");
            await Navigation.PushAsync(new DetalleSeries(parametros));
        }

        /// <summary>
        /// Opens the player directly, with no ad request and no null check on the item.
        /// </summary>
        public async Task VerAhora(Mpeliculas parametros)
        {
           
            await Navigation.PushAsync(new FenreLor.Repro.VideoPlay(parametros));
        }

        /// <summary>
        /// Requests an interstitial, then opens the search page.
        /// </summary>
        public async Task IrBuscar()
        {
            CrossMauiMTAdmob.Current.LoadInterstitial("ca-app-pub-0000000000000000/0000000000");
            await Navigation.PushAsync(new BuscadorPeli());
        }
        /// <summary>
        /// Requests an interstitial, then opens the full film list.
        /// </summary>
        public async Task Listapeliculas()
        {
            CrossMauiMTAdmob.Current.LoadInterstitial("ca-app-pub-0000000000000000/0000000000");
            await Navigation.PushAsync(new ListaPelicula());
        }

        /// <summary>
        /// Opens the profile page with no ad request.
        /// </summary>
        public async Task IrPerfil()
        {
            await Navigation.PushAsync(new Vistas.Login.MiPerfil());
        }

        /// <summary>
        /// Requests an interstitial, then opens the favourites page.
        /// </summary>
        public async Task IrListaFavoritos()
        {
            CrossMauiMTAdmob.Current.LoadInterstitial("ca-app-pub-0000000000000000/0000000000");
            await Navigation.PushAsync(new FavoritoPage());
        }

        /// <summary>
        /// Opens the order page with no ad request.
        /// </summary>
        public async Task IrPedidos()
        {
            await Navigation.PushAsync(new RegistrarPedidos());

        }

        /// <summary>
        /// Requests an interstitial, then opens the series list.
        /// </summary>
        public async Task IrlistaSeries()
		{
            CrossMauiMTAdmob.Current.LoadInterstitial("ca-app-pub-0000000000000000/0000000000");
			await Navigation.PushAsync(new ListaSeries());
		}

		public void ProcesoSimple() { }


        /// <summary>
        /// This is async void because the Command constructor takes an Action. It pops whatever
        /// page is on top of the same navigation stack.
        /// </summary>
        private async void Volver()
        {
            await Navigation.PopAsync();
        }

        public ICommand IrpeliculaTmdbCommand
        {
            get
            {
                // The parameter comes from the binding's CommandParameter. A cleared selection
                // (null) opens nothing.
                return new Command<MoviesTmdb>(async p => { await IrPeliculaTmdb(p); }, p => p != null);
            }
        }

        /// <summary>
        /// Unlike the detail commands, this one has no can-execute check, so a null parameter is
        /// passed on to VerAhora.
        /// </summary>
        public ICommand VerAhoraCommand
        {
            get
            {
                return new Command<Mpeliculas>(async p => { await VerAhora(p); });
            }
        }

        /// <summary>
        /// Every read of this getter builds a new Command, so a binding that reads the property
        /// again gets a different instance. The same holds for all the parameterless commands
        /// below, and none of them has a can-execute check.
        /// </summary>
        public ICommand IrBuscarcommand
        {
            get
            {
                return new Command(async () => { await IrBuscar(); });
            }
        }

        public ICommand IrlistaSeriescommand
        {
            get
            {
                return new Command(async () => { await IrlistaSeries(); });
            }
        }

        public ICommand IrListaFavoritoscommand
        {
            get
            {
                return new Command(async () => { await IrListaFavoritos(); });
            }
        }

        public ICommand IrPerfilcommand
        {
            get
            {
                return new Command(async () => { await IrPerfil(); });
            }
        }
        public ICommand IrPedidoscommand
        {
            get
            {
                return new Command(async () => { await IrPedidos(); });
            }
        }

        public ICommand Listapeliculascommand
        {
            get
            {
                return new Command(async () => { await Listapeliculas(); });
            }
        }

        /// <summary>
        /// Uses the same null guard as IrpeliculaTmdbCommand, but goes through IrSerie and so also
        /// requests an interstitial.
        /// </summary>
        public ICommand IrSerieCommand
        {
            get
            {
                return new Command<Mpeliculas>(async p => { await IrSerie(p); }, p => p != null);
            }
        }

        /// <summary>
        /// Uses the same null guard; it opens DetallePelicula after requesting an interstitial.
        /// </summary>
        public ICommand IrpeliculaCommand
        {
            get
            {
                return new Command<Mpeliculas>(async p => { await IrPelicula(p); }, p => p != null);
            }
        }


        /// <summary>
        /// A new Command is built on each read, and it wraps Volver directly as an Action.
        /// </summary>
        public ICommand VolverCommand { get => new Command(Volver); }

    }

}
