/*
 * Shows one series' detail page, built in code. Its header labels bind to the page's
 * ParametrosRecibe, while the commands, the favourite star and the episode and suggestion lists
 * bind to the BindingContext. Each appearance starts several tasks without waiting on them: the
 * poster is downloaded on the thread pool and its centre pixel is stored in
 * ParametrosRecibe.ColorCode, the favourite state is read, and after two seconds the description
 * and quality text are filled in. On its first appearance, a page not itself opened as a
 * suggestion loads one random suggestion through ServiciosDinamicos and pushes it as a new
 * DetalleSeries. Picking seasons 2 to 5 fetches that season, rewrites the same ParametrosRecibe
 * object in place and then raises a change on it so the bound labels refresh.
 */
using FenreLor.Servicios;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using FenreLor.Models;
using TMDbLib.Client;
using TMDbLib.Objects.TvShows;
using Color = System.Drawing.Color;
using FFImageLoading.Maui;

using Microsoft.Maui;
using Microsoft.Maui.Controls.Shapes;

using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

using Application = Microsoft.Maui.Controls.Application;
namespace FenreLor.Vistas;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class DetalleSeries : ContentPage
{
    public DetalleSeries(string selectedYear)
    {
        InitializeComponent();
    }

    public DetalleSeries()
	{
        InitializeComponent();
        // The permission request's task is not awaited, so the constructor finishes and the page
        // is built while the prompt may still be pending; its result is not read.
        Microsoft.Maui.ApplicationModel.Permissions.RequestAsync<Microsoft.Maui.ApplicationModel.Permissions.Photos>();



    }
    List<string> Audios = new List<string>();
    List<string> Idiomas = new List<string>();
    string Nombre;
    string Temporada;
    string descripcion;
    string año;
    /// <summary>
    /// Quality text. SugerenciaAleatoria sets it to "4K" or "Full HD", and loading a suggestion or
    /// a season rebuilds it from tags as " | tag" pieces.
    /// </summary>
    string etiquetas;
    /// <summary>
    /// Read from MainPage.Youitube when this instance is created; a later assignment to
    /// MainPage.Youitube does not reach this field.
    /// </summary>
    string youi = MainPage.Youitube;
    string slider;
    string poster;
    string rating;
    string editadaNombre;
    string generos;
    string logosel;
    /// <summary>
    /// Set by the colour overload of ObtenerColoresPrincipales to one of two image addresses,
    /// chosen by which colour branch was taken.
    /// </summary>
    string descargar;
    /// <summary>
    /// Set to true by OnImageClicked on a star tap; no code in this class sets it back to false.
    /// </summary>
    bool favo = false;
    /// <summary>Whether LoadPorpularesMovies may still open a suggestion from this page.</summary>
    bool sugerir = true;
    /// <summary>
    /// SinSeeAd, SeeAd and SeeAds are all set to false when an episode is picked in
    /// collectionCapitulos_SelectionChanged.
    /// </summary>
    private bool SinSeeAd = false;
    private bool SeeAd = false; // Has see Ad and Not Found the video
    private bool SeeAds = true; 
        private bool mostrarMasInicial = true;
    /// <summary>
    /// Candidate names for the random suggestion, replaced in LoadPorpularesMovies with the list
    /// that matches the current series name.
    /// </summary>
    public string[] items { get; set; }
    /// <summary>
    /// Copied from ParametrosRecibe.Año by SugerenciaAleatoria after its two-second wait.
    /// </summary>
    string year;
    /// <summary>The picked episode: title, thumbnail, description, season, quality.</summary>
    public List<string> EpisodeTitle { get; } = new List<string>();
    /// <summary>
    /// Set to true, together with the reset of the ad flags, when an episode is picked.
    /// </summary>
    bool SeePubliToast;

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
    }

    /// <summary>
    /// async void, and only ObtenerIdusuario is awaited. The tasks assigned to the discard run
    /// alongside it and each other, and their exceptions are not observed here. The method runs
    /// again on every reappearance, for instance after a pushed suggestion page is popped, so
    /// colour sampling and the favourite check restart each time.
    /// </summary>
    protected override async void OnAppearing()
    {
        base.OnAppearing();
        // A poster containing ".jpg" or ".png" anywhere is treated as a full address. Anything
        // else is treated as a TMDb file path and gets the original-size image base put in front.
        // A null Poster throws here, out of this async void method.
        if (ParametrosRecibe.Poster.Contains(".jpg") || ParametrosRecibe.Poster.Contains(".png"))
        {
            // The returned task is discarded. The image work runs on the thread pool, so
            // OnAppearing goes on while the poster downloads and its pixel is sampled.
            _ = ObtenerColoresPrincipales(ParametrosRecibe.Poster);
        }
        else
        {
            // For example, a poster value "/x1y2.webp" has neither extension, so it becomes the
            // image base followed by "/x1y2.webp".
            _ = ObtenerColoresPrincipales("https://image.tmdb.org/t/p/original/" + ParametrosRecibe.Poster);
        }
        // The name passed is not what gets checked: IsFavorite looks up ParametrosRecibe.Id.
        _ = IsFavorite(ParametrosRecibe.Nombre);
        Debug.WriteLine($"prueba{GradiantFinal}");
        _ = SugerenciaAleatoria();
        _ = AnimacionApariciondetalles();
        _ = LoadPorpularesMovies();
        _ = Task.Run(async () => await Task.Delay(2000));

        // These copies are made after the tasks above have started. Those tasks read
        // ParametrosRecibe directly, not these fields.
        slider = ParametrosRecibe.Slider;

        _ = AnimacionAparicionWaterMark();
        poster = ParametrosRecibe.Poster;
        // Nombre keeps the name as it was at this appearance. The season handlers append "
        // (serie)" to it for their lookups, even after they have replaced ParametrosRecibe.Nombre
        // with the fetched season's name.
        Nombre = ParametrosRecibe.Nombre;
        await ObtenerIdusuario();
    }
    /// <summary>
    /// Builds (season, episodes) pairs in the order the show's Seasons list gives them. Requests
    /// run strictly one after another: one for the show, one per season and one per episode. A show
    /// with 3 seasons of 10 episodes therefore costs 1 + 3 + 30 awaited calls. Any failing call
    /// throws out of the method, and no partial list is returned.
    /// </summary>
    public async Task<List<(Models.Season, List<Models.Episode>)>> ObtenerTemporadasYEpisodios(TMDbClient client,  int idSerieTMDB)
    {
        var seriesTemporadas = new List<(Models.Season, List<Models.Episode>)>();

        // Obtener información de la serie TV
        TvShow tvSeries = await client.GetTvShowAsync(idSerieTMDB);

        foreach (TMDbLib.Objects.Search.SearchTvSeason temporada in tvSeries.Seasons)
        {
            // Obtener información de la temporada
            TvSeason temporadaInfo = await client.GetTvSeasonAsync(idSerieTMDB, temporada.SeasonNumber);

            List<Models.Episode> episodios = new List<Models.Episode>();

            // Obtener información de cada episodio en la temporada
            foreach (TMDbLib.Objects.TvShows.TvSeasonEpisode episodio in temporadaInfo.Episodes)
            {
                TvEpisode episodioInfo = await client.GetTvEpisodeAsync(idSerieTMDB, temporada.SeasonNumber, episodio.EpisodeNumber);
                // The stored episode fields come from the season listing entry, not from
                // episodioInfo. The season object below likewise takes its name, overview, air
                // date and poster from the show's season summary.
                episodios.Add(new Models.Episode
                {
                    EpisodeNumber = episodio.EpisodeNumber,
                    Name = episodio.Name,
                    AirDate = episodio.AirDate,
                    StillPath = episodio.StillPath,
                    Overview = episodio.Overview
                });
            }

            // Convertir la temporada y sus episodios en nuestro propio objeto para la lista
            Models.Season season = new Models.Season
            {
                SeasonNumber = temporada.SeasonNumber,
                Name = temporada.Name,
                Overview = temporada.Overview,
                AirDate = temporada.AirDate,
                        PosterPath = temporada.PosterPath
                    };

            // Agregar la temporada y sus episodios a la lista
            seriesTemporadas.Add((season, episodios));
        }

        return seriesTemporadas;
    }
    private async void CargarTemporadasSeries()
    {
        var client = new TMDbClient("YOUR_TMDB_API_KEY");

        try
        {
            // Obtén el ID de la serie en TMDB
            int idSerieTMDB = await ObtenerIdSerieTMDB(client, Nombre.Replace("(serie)", ""), int.Parse(año));
            Debug.WriteLine($"idserietmdb {Nombre}");
            Debug.WriteLine($"idserietmdb {año}");
            // Llama al método para obtener detalles de la serie y sus temporadas
            var resultado = await ObtenerTemporadasYEpisodios(client, idSerieTMDB);
        }
        catch (Exception ex)
        {
            Console.WriteLine($"Error: {ex.Message}");
        }
    }
    /// <summary>
    /// Returns the id of the first search result, in the order the search returns them, whose first
    /// air date falls in añoSerie; results with no first air date are passed over. For example,
    /// with añoSerie 2021 a 2019 result listed first is skipped and the next one dated 2021 is
    /// taken. Only the results of this one search call are examined.
    /// </summary>
    public async Task<int> ObtenerIdSerieTMDB(TMDbClient client, string nombreSerie, int añoSerie)
    {
        var resultadosBusqueda = await client.SearchTvShowAsync(nombreSerie);
        var serieEncontrada = resultadosBusqueda.Results.FirstOrDefault(tv => tv.FirstAirDate.HasValue && tv.FirstAirDate.Value.Year == añoSerie);

        if (serieEncontrada != null)
        {
            return serieEncontrada.Id;
        }
        else
        {
            throw new InvalidOperationException($"No se encontró la serie '{nombreSerie}' del año {añoSerie} en TMDB.");
        }
    }
    /// <summary>
    /// Waits two seconds, then sets the description label and derives etiquetas. It is started from
    /// OnAppearing on the page's thread, so it resumes there after the delay and may touch
    /// descripcionLabel. Both Contains checks run in turn, so tags holding both "4K" and "FHD" end
    /// as "Full HD", and tags with neither leave etiquetas unchanged. A null Tags throws after the
    /// label is set, and OnAppearing does not observe it.
    /// </summary>
    private async Task SugerenciaAleatoria()
    {
        {
            await Task.Delay(2000);
            descripcionLabel.Text = ParametrosRecibe.Descripcion;

            if (ParametrosRecibe.Tags.Contains("4K"))
            {
                etiquetas = "4K";
            }
            if (ParametrosRecibe.Tags.Contains("FHD"))
            {
                etiquetas = "Full HD";
            }
        }
        year = ParametrosRecibe.Año;
    }
    /// <summary>
    /// Only marks the star as favourite (through the view model's EsFavorita) when the item is one.
    /// </summary>
    private async Task IsFavorite(string namef)
    {

        ServicioFavoritos servicioFavoritos = new ServicioFavoritos();

        string idItem = ParametrosRecibe.Id; // ID de la película, serie o juego
        // Only the Id is passed, so the lookup does not distinguish a film from a series with the
        // same Id.
        bool esFavorito = await servicioFavoritos.EsFavorito(idItem);

        // After the await this runs back on the page's thread. The cast requires the
        // BindingContext to be a VMdetalle; any other context throws InvalidCastException, which
        // is lost because OnAppearing discards this task.
        if (esFavorito)
        {
            ((VistaModelo.VMdetalle)BindingContext).EsFavorita = true;
        }
    }

    /// <summary>
    /// ProcesarImagenPoster blocks until the poster has downloaded, so it runs on the thread pool and
    /// the page's thread goes on. OnAppearing discards this Task, so any exception thrown while
    /// fetching or decoding the poster is not observed there.
    /// </summary>
    async Task ObtenerColoresPrincipales(string urlImagen)
    {
        await Task.Run(() => ProcesarImagenPoster(urlImagen));
    }
   
    // Función para encontrar el color más dominante en un área de la imagen.
    Color EncontrarColorDominante(System.Drawing.Bitmap imagen, int startX, int startY, int width, int height)
    {
        // Counts every exact colour value in the rectangle, scanning columns left to right and,
        // within each, rows top to bottom. The rectangle must lie inside the bitmap or GetPixel
        // throws. A zero width or height leaves the dictionary empty, and First then throws.
        Dictionary<Color, int> colorConteo = new Dictionary<Color, int>();
        for (int x = startX; x < startX + width; x++)
        {
            for (int y = startY; y < startY + height; y++)
            {
                Color pixelColor = imagen.GetPixel(x, y);
                if (colorConteo.ContainsKey(pixelColor))
                {
                    colorConteo[pixelColor]++;
                }
                else
                {
                    colorConteo[pixelColor] = 1;
                }
            }
        }
        // OrderByDescending is stable, so on a tie the colour first added during the scan wins.
        // For example, three pixels of (10,10,10) and one of (200,0,0) return (10,10,10).
        return colorConteo.OrderByDescending(c => c.Value).First().Key;
    }
    List<Color> ObtenerColoresDominantes(System.Drawing.Bitmap imagen)
    {
        // Integer division sets both regions. For a 400 x 600 image the first covers x 0 to 199
        // and y 0 to 74 at the top left, and the second covers x 200 to 399 and y 300 to 374, just
        // below the centre on the right. An image under 8 pixels high gives a height of 0, and the
        // count then throws.
        Color colorDominante1 = EncontrarColorDominante(imagen, 0, 0, imagen.Width / 2, imagen.Height / 8);
        Color colorDominante2 = EncontrarColorDominante(imagen, imagen.Width / 2, imagen.Height / 2, imagen.Width / 2, imagen.Height / 8);

        // Sets GradiantInicial, GradiantFinal and descargar from the two samples. The list
        // returned below holds the raw samples, not the adjusted colours.
        ObtenerColoresPrincipales(colorDominante1, colorDominante2);
        Debug.WriteLine($"{GradiantFinal}");
        // Devolvemos los colores dominantes.
        return new List<Color> { colorDominante1, colorDominante2 };
    }
    private Color _colorinicial;
    private Color _colorFinal;

    public new Color GradiantFinal
    {
        get => _colorFinal;
        set
        {
            // System.Drawing.Color equality also compares whether a colour is named. Color.Purple
            // and an unnamed colour with the same ARGB therefore count as different and do notify,
            // while assigning an equal value raises nothing.
            if (_colorFinal != value)
            {
                _colorFinal = value;
                // With no argument, the caller's member name is filled in, so the event names
                // GradiantFinal.
                OnPropertyChanged(); // Notificar cambios en la propiedad
            }
        }
    }

    public Color GradiantInicial
    {
        get => _colorinicial;
        set
        {
            if (_colorinicial != value)
            {
                _colorinicial = value;
                OnPropertyChanged(); // Notificar cambios en la propiedad
            }
        }
    }
    void ObtenerColoresPrincipales(Color primario, Color secundario)
    {
        // White becomes black here, and the next check then turns that black into the fallback
        // colour. Both white and black therefore end up as FromArgb(24, 2, 39, 255), which has
        // alpha 24 and a blue-dominant RGB. ToArgb compares the values alone, since a named colour
        // never equals a sampled one.
        if (primario.ToArgb() == Color.White.ToArgb())
        {
            primario = Color.Black;
        }
        if (primario.ToArgb() == Color.Black.ToArgb())
        {
            primario = Color.FromArgb(24, 2, 39, 255);
        }
        // GetHue uses only R, G and B and returns 0 to 360 degrees. Any colour with equal R, G and
        // B gets hue 0 and is named by whatever ColorNames returns for 0. The fallback (2,39,255)
        // has its largest channel in blue and works out to about 231 degrees.
        float huePrimario = primario.GetHue();
        float huesecundario = secundario.GetHue();
        string nombrecolor = ColorNames.GetColorNameFromHue(huePrimario);
        Debug.WriteLine($"colorprimario {nombrecolor}");
        string nombrecolors = ColorNames.GetColorNameFromHue(huesecundario);
        Debug.WriteLine($"colorsegundario {nombrecolors}");
        // Logica de filtrado de colores

        // Azul a Purpura

        if ((nombrecolor == "Morado" || nombrecolor == "Púrpura")
            && (nombrecolors == "Morado" || nombrecolors == "Púrpura" || nombrecolors == "Azul Medio" || nombrecolors == "Azul" ||
            nombrecolors == "Azul Claro" || nombrecolors == "Azul Marino" || nombrecolors == "Azul Celeste" || nombrecolors == "Azul Real" || nombrecolors == "Violeta" || nombrecolors == "Indigo"))
        {


            GradiantInicial = primario;
            // The three-argument FromArgb gives a fully opaque colour, unlike the alpha-24
            // fallback above.
            GradiantFinal = Color.FromArgb(20, 10, 40);

            Debug.WriteLine($"{GradiantFinal}");
            descargar = "https://i.postimg.cc/y84d8rw3/descargar-morado.png";

        }
        // ROJO
        else if ((nombrecolor == "Rojo" || nombrecolor == "Carmesí" || nombrecolor == "Burdeos" || nombrecolor == "Bronceado" || nombrecolor == "Marrón" || nombrecolor == "Chocolate" || nombrecolor == "Rojo Claro")
            && (nombrecolors == "Rojo" || nombrecolors == "Carmesí" || nombrecolors == "Burdeos" || nombrecolors == "Bronceado" || nombrecolors == "Marrón" || nombrecolors == "Chocolate" || nombrecolors == "Rojo Claro"))
        {
            GradiantInicial = primario;
            GradiantFinal = Color.FromArgb(40, 15, 7);
            Debug.WriteLine($"{GradiantFinal}");
            descargar = "https://i.postimg.cc/SxMkkV2S/descargar-rojo.png";
        }
        else if ((nombrecolor == "Azul" || nombrecolor == "Azul Marino" || nombrecolor == "Azul Turquesa") && (nombrecolors == "Azul" || nombrecolors == "Azul Marino" || nombrecolors == "Azul Turquesa"))
        {
            GradiantInicial = primario;
            GradiantFinal = Color.FromArgb(20, 10, 40);
            Debug.WriteLine($"{GradiantFinal}");
            descargar = "https://i.postimg.cc/y84d8rw3/descargar-morado.png";
        }
        // Por defecto morado

        else
        {
            // Pairs matching no branch end here, including any name ColorNames returns that is
            // spelt differently from these literals. They get the same end colour and image as the
            // purple branch.
            GradiantInicial = Color.Purple;
            GradiantFinal = Color.FromArgb(20, 10, 40);
            Debug.WriteLine($"{GradiantFinal}");
            descargar = "https://i.postimg.cc/y84d8rw3/descargar-morado.png";
        }
    }
    /// <summary>
    /// Needs at least two entries in colores, or the indexing throws. The start and end are first
    /// cleared of white and black. The pair is then judged by the sum of its channel differences,
    /// and the end colour is finally replaced by the grey pair or by a translucent form of the
    /// start.
    /// </summary>
    void AplicarGradiente(List<Color> colores)
    {

        Color colorInicio;
        Color colorInicioDefecto = Color.FromArgb(10, 123, 234);
        Color colorFin;
        Color colorFinDefecto = Color.FromArgb(44, 54, 255);

        Color colorContraste = Color.FromArgb(69, 67, 234);

        // White is matched by ARGB value, so a sampled white start falls back to the default
        // start.
        if (colores[0].ToArgb() == Color.White.ToArgb()) { colorInicio = colorInicioDefecto; } else { colorInicio = colores[0]; }
        // The end falls back to its default when white, and becomes the contrast colour when its
        // RGB equals the start's, ignoring alpha. For example, two samples of (90,90,90) give a
        // start of (90,90,90) and an end of (69,67,234).
        if (colores[1].ToArgb() == Color.White.ToArgb()) { colorFin = colorFinDefecto; } else if (colores[0].R == colores[1].R && colores[0].G == colores[1].G && colores[0].B == colores[1].B) { colorFin = colorContraste; } else { colorFin = colores[1]; }

        // Black is replaced after the white checks, so a black start or end becomes (24,67,89).
        if (colorInicio.ToArgb() == Color.Black.ToArgb())
        {
            colorInicio = Color.FromArgb(24, 67, 89);
        }
        if (colorFin.ToArgb() == Color.Black.ToArgb())
        {
            colorFin = Color.FromArgb(24, 67, 89);
        }

        // The distance is the sum of the absolute R, G and B differences. Under 40, both defaults
        // are used; at 400 or more, the default start is paired with the contrast colour;
        // otherwise the pair is kept. For example, (200,30,30) and (30,30,220) give 170 + 190 + 0
        // = 360 and are kept, while (0,0,255) and (255,255,0) give 765 and are replaced.
        if (Math.Abs(colorInicio.R - colorFin.R) + Math.Abs(colorInicio.B - colorFin.B) + Math.Abs(colorInicio.G - colorFin.G) < 40)
        {
            GradiantInicial = colorInicioDefecto;
            GradiantFinal = colorFinDefecto;
        }
        else if (Math.Abs(colorInicio.R - colorFin.R) + Math.Abs(colorFin.B - colorInicio.B) + Math.Abs(colorInicio.G - colorFin.G) >= 400)
        {
            GradiantInicial = colorInicioDefecto;
            GradiantFinal = colorContraste;
        }
        else
        {
            GradiantInicial = colorInicio;
            GradiantFinal = colorFin;
        }

        // logosel is set to the same address whatever colours were picked.
        this.logosel = "https://i.postimg.cc/52QsQTMH/color-logo.png";


        Color colorBase;
        Color colorGrisInicio = Color.FromArgb(58, 53, 63);
        Color colorGrisFin = Color.FromArgb(37, 43, 50);

        if (GradiantInicial.ToArgb() == Color.White.ToArgb()) { colorBase = colorInicioDefecto; } else { colorBase = GradiantInicial; }
        // Exact equality with the unnamed (56,56,56) selects the grey pair; any other start keeps
        // itself and only the end is rewritten. In both cases the end colour chosen above is
        // replaced here.
        if (colorBase == Color.FromArgb(56, 56, 56))
        {
            GradiantInicial = colorGrisInicio;
            GradiantFinal = colorGrisFin;
        }
        else
        {
            // Crear un color final que es una versión semi-transparente del color inicial
            GradiantFinal = Utils.CrearColorTranslúcido(GradiantInicial, 90);
            Debug.WriteLine($"{GradiantFinal}");
        }


    }
    public async Task AnimacionAparicionWaterMark()
    {
    }
    public async Task AnimacionApariciondetalles()
    {
    }
    /// <summary>
    /// Picks one title at random from a hand-written suggestion list keyed by the exact current
    /// name, including the "(serie)" suffix. It loads that title's details and pushes a new detail
    /// page with them. Names not listed use the default list. This happens on a page's first
    /// appearance only, and never from a page that was itself opened as a suggestion.
    /// </summary>
    private async Task LoadPorpularesMovies()
    {
        // Cleared before the first await. When OnAppearing runs again on this page, for instance
        // after the pushed suggestion is popped, no second suggestion is opened.
        if (!sugerir) return;
        sugerir = false;
        List<string> selectedMovie = new List<string>();
        MainPage mainPage = new MainPage();
        Random rand = new Random();
        selectedMovie.Clear();


        // The match is exact and case-sensitive, so the name must carry the same spelling and
        // suffix as a case label; "Solo leveling (serie)" would use the default list.
        switch (ParametrosRecibe.Nombre)
        {
            case "Shangri-La: Frontier (serie)":
                items = new string[] { "Shingeki no kyojin (serie)", "Ippo, Making of a Champion (serie)", "Yu-Gi-Oh, ARC-V (serie)", "Ben 10 Alien Force (serie)", "Ben 10 (serie)", "Crash Course in Science (serie)" };
                break;
            case "Solo Leveling (serie)":
                items = new string[] { "Shingeki no kyojin (serie)", "One Punch Man (serie)", "Yu-Gi-Oh, ARC-V (serie)", "Ben 10 Alien Force (serie)", "Ben 10 (serie)", "Crash Course in Science (serie)" };
                break;
             case "TBO (serie)":
                items = new string[] { "The Boys (serie)", "Ben 10 (serie)", "Untold: The Ashley Madison Hack (serie)", "Rick y Morty (serie)", "Sex Education (serie)", "Family Guy (serie)" };
                break;
            case "Tengoku Daimakyo (serie)":
                items = new string[] { "Shingeki no kyojin (serie)", "Ippo, Making of a Champion (serie)", "Yu-Gi-Oh, ARC-V (serie)", "Ben 10 Alien Force (serie)", "Ben 10 (serie)", "Crash Course in Science (serie)" };
                break;
            case "Mercenary Enrollment (serie)":
                items = new string[] { "Shingeki no kyojin (serie)", "Ippo, Making of a Champion (serie)", "Yu-Gi-Oh, ARC-V (serie)", "Ben 10 Alien Force (serie)", "Ben 10 (serie)", "Crash Course in Science (serie)" };
                break;
            case "Monster Girl Doctor (serie)":
                items = new string[] { "Shingeki no kyojin (serie)", "One-Punch Man (serie)", "Yu-Gi-Oh, ARC-V (serie)", "Ben 10 Alien Force (serie)", "Ben 10 (serie)", "Crash Course in Science (serie)" };
                break;
            case "Otherworldly Restaurant (serie)":
                items = new string[] { "Shingeki no kyojin (serie)", "Bleach Sennen Kessen-hen (serie)", "The Seven Deadly Sins (serie)", "Ben 10 Alien Force (serie)", "Ben 10 (serie)", "Crash Course in Science (serie)" };
                break;
            case "Rock Is a Lady's Modesty (serie)":
                items = new string[] { "Shingeki no kyojin (serie)", "The Promised Neverland (serie)", "One Piece (serie)", "Ben 10 Alien Force (serie)", "Ben 10 (serie)", "Crash Course in Science (serie)" };
                break;
            case "Spy x Family (serie)":
                items = new string[] { "Shingeki no kyojin (serie)", "One-Punch Man (serie)", "Mob Psycho 100 (serie)", "Ben 10 Alien Force (serie)", "Ben 10 (serie)", "Crash Course in Science (serie)" };
                break;
            
            case "Ranma 1/2 (serie)":
                items = new string[] { "Shingeki no kyojin (serie)", "Ippo, Making of a Champion (serie)", "Yu-Gi-Oh, ARC-V (serie)", "Ben 10 Alien Force (serie)", "Ben 10 (serie)", "Crash Course in Science (serie)" };
                break;
            case "Ranking of Kings (serie)":
                items = new string[] { "Shingeki no kyojin (serie)", "Ippo, Making of a Champion (serie)", "Yu-Gi-Oh, ARC-V (serie)", "Ben 10 Alien Force (serie)", "Ben 10 (serie)", "Crash Course in Science (serie)" };
                break;
            case "Tower of God S2 (serie)":
                items = new string[] { "Shingeki no kyojin (serie)", "Ippo, Making of a Champion (serie)", "Yu-Gi-Oh, ARC-V (serie)", "Ben 10 Alien Force (serie)", "Ben 10 (serie)", "Crash Course in Science (serie)" };
                break;
            case "Tower of God S1 (serie)":
                items = new string[] { "Shingeki no kyojin (serie)", "Ippo, Making of a Champion (serie)", "Yu-Gi-Oh, ARC-V (serie)", "Ben 10 Alien Force (serie)", "Ben 10 (serie)", "Crash Course in Science (serie)" };
                break;
            case "Mushoku Tensei S2 (serie)":
                items = new string[] { "Shingeki no kyojin (serie)", "Ippo, Making of a Champion (serie)", "Yu-Gi-Oh, ARC-V (serie)", "Ben 10 Alien Force (serie)", "Ben 10 (serie)", "Crash Course in Science (serie)" };
                break;
            case "Helluva Boss (serie)":
                items = new string[] { "Rick y Morty (serie)", "Solo Leveling (serie)", "Family Guy (serie)", "Owl House (serie)", "TUROK (serie)", "Crash Course in Science (serie)" };
                break;
            case "Apocalypse Bringer Mynoghra (serie)":
                items = new string[] { "Shingeki no kyojin (serie)", "Ippo, Making of a Champion (serie)", "Yu-Gi-Oh, ARC-V (serie)", "Ben 10 Alien Force (serie)", "Ben 10 (serie)", "Crash Course in Science (serie)" };
                break;
            case "Mushoku Tensei S1 (serie)":
                items = new string[] { "Shingeki no kyojin (serie)", "Ippo, Making of a Champion (serie)", "Yu-Gi-Oh, ARC-V (serie)", "Ben 10 Alien Force (serie)", "Ben 10 (serie)", "Crash Course in Science (serie)" };
                break;
            case "From Me to You (serie)":
                items = new string[] { "Shingeki no kyojin (serie)", "Ippo, Making of a Champion (serie)", "Yu-Gi-Oh, ARC-V (serie)", "Ben 10 Alien Force (serie)", "Ben 10 (serie)", "Crash Course in Science (serie)" };
                break;
            case "DAN DA DAN (serie)":
               items = new string[] { "Shingeki no kyojin (serie)", "Ippo, Making of a Champion (serie)", "Yu-Gi-Oh, ARC-V (serie)", "Ben 10 Alien Force (serie)", "Ben 10 (serie)", "Crash Course in Science (serie)" };
                break;
           
            case "Sex Education (serie)":
                items = new string[] { "The Boys (serie)", "Ben 10 (serie)", "Untold: The Ashley Madison Hack (serie)", "Rick y Morty (serie)", "Spy x Family (serie)", "Family Guy (serie)" };
                break;
            case "Ahn Do-hyun (serie)":
                items = new string[] { "They call me Joker (serie)", "Money Heist (serie)", "Beast x Player (serie)", "Reply 1988 (serie)", "Founding Friends (serie)", "Vincenzo (serie)" };
                break;
            case "The Boys (serie)":
                // This list has 8 names, so each is drawn with chance 1/8; most lists here hold 6.
                items = new string[] { "Sex Education (serie)", "Synthetic (serie)", "Ein (serie)", "Probeshot (serie)", "Rick y Morty (serie)", "Arcane (serie)", "Black Widow (pelicula)", "Fight Sauce (serie)" };
                break;
            case "Synthetic (serie)":
                items = new string[] { "The Boys (serie)", "Sex Education (serie)", "Black Widow (pelicula)", "Ein (serie)", "BAKI (Serie)", "Probeshot (serie)" };
                break;
            case "Probeshot (serie)":
                items = new string[] { "Free Fire (pelicula)", "Sex Education (serie)", "Synthetic (serie)", "The Boys (serie)", "Malli Pelli (pelicula)", "BAKI (Serie)" };
                break;
            case "They call me Joker (serie)":
                items = new string[] { "Founding Friends (serie)", "Strong Girl N-Soon (serie)", "Ah Do-hyun (serie)", "Reply 1988 (serie)", "Beast x Player (serie)", "Money Heist (serie)" };
                break;
            case "Ein (serie)":
                items = new string[] { "The Boys (serie)", "Synthetic (serie)", "BAKI (Serie)", "Sex Education (serie)", "Untold: The Ashley Madison Hack (serie)", "Ben 10 (serie)" };
                break;
            
            case "Arcane (serie)":
                items = new string[] { "The Boys (serie)", "Sex Education (serie)", "BAKI (Serie)", "Untold: The Ashley Madison Hack (serie)", "Rick y Morty (serie)", "Ben 10 (serie)" };
                break;
            case "Rick y Morty (serie)":
                items = new string[] { "Spy x Family (serie)", "The Boys (serie)", "Arcane (serie)", "Sex Education (serie)", "Family Guy (serie)", "BAKI (Serie)" };
                break;
            
            
            case "Untold: The Ashley Madison Hack (serie)":
                items = new string[] { "BAKI (Serie)", "The Boys (serie)", "Rick y Morty (serie)", "Sex Education (serie)", "Spy x Family (serie)", "Arcane (serie)" };
                break;
           
            case "Vincenzo (serie)":
                items = new string[] { "Beast x Player (serie)", "Reply 1988 (serie)", "Founding Friends (serie)", "Strong Girl N-Soon (serie)", "Ahn Do-hyun (serie)", "They call me Joker (serie)" };
                break;
            case "Movie Black Widow (pelicula)":
                // selectedMovie was cleared above, so items receives exactly these six names.
                selectedMovie.Add("The Boys (serie)");
                selectedMovie.Add("Arcane (serie)");
                selectedMovie.Add("Fight Sauce (serie)");
                selectedMovie.Add("Synthetic (serie)");
                selectedMovie.Add("Family Guy (serie)");
                selectedMovie.Add("Rick y Morty (serie)");
                items = selectedMovie.ToArray();
                break;
            
            
            
            default:
                // Ten names, so each is drawn with chance 1/10.
                items = new string[] { "Shingeki no kyojin (serie)", "Bleach Sennen Kessen-hen (serie)", "One-Punch Man (serie)", "Yu-Gi-Oh, ARC-V (serie)", "Ben 10 Alien Force (serie)", "Ben 10 (serie)", "Rick y Morty (serie)", "The Boys (serie)", "Arcane (serie)", "Untold: The Ashley Madison Hack (serie)" };
                break;
        }



        try
        {
            var service = new Servicios.ServiciosDinamicos();
            // rand.Next(Length) returns 0..Length-1, so every entry in items can be chosen. items is
            // never empty here because every branch assigns a non-empty array.
            var selectedItem = items[rand.Next(items.Length)];




            // The detail is looked up by the chosen display name, suffix included.
            var MoviDetail = await service.ObtenerDetalleSerie(selectedItem);
            // A null result gets one retry with a fresh draw, which can pick the same name again.
            // If the retry is also null, nothing is pushed and the method ends quietly.
            if (MoviDetail == null)
            {
                // Manejar el caso donde MoviDetail es null

                MainPage mainPage8 = new MainPage();
                var MoviDetail8 = await service.ObtenerDetalleSerie(items[rand.Next(items.Length)]);
                if (MoviDetail8 != null)
                {

                    // Each season string but the "All Seasons" label, which is dropped as below,
                    // must parse as an integer; any other text ends the whole suggestion step.
                    var episodios = MoviDetail8.Mostrarserieseason
                    .Where(s => s.Season.ToLower() != "all seasons")
                    .Select(s => new Modelos.Season { SeasonNumber = int.Parse(s.Season) }) // Asume que Numeroseason es un string
                    .ToList();

                    var ParametrosPagina = new Models.Parametros();
                    // rand.Next(2) gives 0 or 1 and rand.Next(3) gives 0, 1 or 2; each value
                    // chooses between alternative fields of the detail.
                    int randomPoster = rand.Next(2);
                    int randomslider = rand.Next(2);
                    int rannombre = rand.Next(2);
                    int ranyear = rand.Next(3);
                    // Si MoviDetail8 no es null, continuar con el código original
                    ParametrosPagina.Id = MoviDetail8.MovieDetailId;
                    ParametrosPagina.OrigenPelicula = false;

                    // 0 takes Name and 1 takes NameEnglish.
                    ParametrosPagina.Nombre = rannombre == 0 ? MoviDetail8.Name : MoviDetail8.NameEnglish;
                    ParametrosPagina.Descripcion = MoviDetail8.Overview;
                    // ranyear 1 takes StartYear and 0 takes EndYear. For 2, an empty StartYear
                    // gives ReleaseYear and anything else gives EndYear. For example, StartYear
                    // "2019" with EndYear "" gives "", while StartYear "" with EndYear "2022"
                    // gives ReleaseYear.
                    ParametrosPagina.Año = ranyear == 1 ? MoviDetail8.StartYear : ranyear == 0 ? MoviDetail8.EndYear : (MoviDetail8.EndYear == "" && MoviDetail8.StartYear == "" ? MoviDetail8.ReleaseYear : (MoviDetail8.StartYear == "" ? MoviDetail8.ReleaseYear : MoviDetail8.EndYear));
                    // 0 joins the TMDb original-size image base with the Poster path; 1 uses
                    // VerticalPosterUrl as it is. The new page's OnAppearing later decides by
                    // extension which form it has.
                    ParametrosPagina.Poster = randomPoster == 0 ? "https://image.tmdb.org/t/p/original/" + MoviDetail8.Poster : MoviDetail8.VerticalPosterUrl;
                    // randomslider is 0 or 1 in this path, so the backdrop and the background
                    // poster are equally likely.
                    ParametrosPagina.Slider = randomslider == 1 ? MoviDetail8.BackdropImageUrl : MoviDetail8.BackgroundPoster;

                    ParametrosPagina.seasonsItems = episodios;
                    try
                    {
                        // The chained assignment writes the filtered season list into both the new
                        // page's parameters and this page's ParametrosRecibe. A null season list
                        // throws here and is caught just below, so the rest of the parameters are
                        // still built.
                        ParametrosPagina.RecomendadoItems = ParametrosRecibe.RecomendadoItems = MoviDetail8.Mostrarserieseason.Where(r => r.Season.ToLower() != "all seasons").ToList();
                        Debug.WriteLine($"RecomendadoItems no es null y tiene {MoviDetail8.Mostrarserieseason.Count} elementos.");
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine($"Error al asignar ParametrosPagina.RecomendadoItems: {ex.Message}");
                    }


                    ParametrosPagina.SeasonMovieDetail = MoviDetail8.SeasonsMovieId;
                    ParametrosPagina.MovieDetailId = MoviDetail8.MovieDetailId;
                    Debug.WriteLine($"{ParametrosPagina.MovieDetailId}---{MoviDetail8.MovieDetailId}");
                    ParametrosPagina.urlvideo = MoviDetail8.HlsUrl;
                    ParametrosPagina.Descargar = MoviDetail8.LinkFox;
                    ParametrosPagina.Tags = MoviDetail8.Quality;
                    // Runtime is joined as text, so 24 becomes "24 min".
                    ParametrosPagina.Duracion = MoviDetail8.Runtime + " min";
                    // Each genre is followed by ", ", so ["Action", "Drama"] gives "Action, Drama,
                    // " with the separator left at the end.
                    ParametrosPagina.Generos = "";
                    foreach (var aa in MoviDetail8.Genres)
                    {
                        if (aa.ToLower() != "all seasons".ToLower())
                        {
                            ParametrosPagina.Generos += aa + ", ";
                        }
                    }
                    // Audios, Idiomas and Actores are cleared and refilled rather than replaced,
                    // so a new Parametros must already hold these lists. Audio and subtitle codes
                    // are upper-cased, for example "es" becomes "ES".
                    ParametrosPagina.Audios.Clear();
                    foreach (var aa in MoviDetail8.Audios)
                    {
                        ParametrosPagina.Audios.Add(aa.ToUpper());
                    }
                    ParametrosPagina.Idiomas.Clear();
                    foreach (var aa in MoviDetail8.Subtitulos)
                    {
                        ParametrosPagina.Idiomas.Add(aa.ToUpper());
                    }
                    ParametrosPagina.Actores.Clear();
                    foreach (var aa in MoviDetail8.Artists)
                    {
                        ParametrosPagina.Actores.Add(aa.Name);
                    }
                    ParametrosPagina.Temporadas = MoviDetail8.Season;
                    // The split is on exactly ", ", so "A, B" gives two names while "A,B" stays
                    // one.
                    ParametrosPagina.Reparto = MoviDetail8.Actors.Split(", ").ToList();
                    ParametrosPagina.UrlDownSeason = "";
                    ParametrosPagina.Rating = MoviDetail8.Rating.ToString();
                    ParametrosPagina.FolderName = MoviDetail8.FolderNameUrl;

                    // etiquetas belongs to this page, not to the page being opened. The exact
                    // texts "Series" and "TV-Shows" are dropped and every other tag is prefixed
                    // with " | ", so ["Series", "HD", "Anime"] gives " | HD | Anime".
                    etiquetas = "";
                    foreach (string g in MoviDetail8.Tags)
                    {
                        if (g == "Series")
                        {
                            continue;
                        }
                        else if (g == "TV-Shows")
                        {
                            continue;
                        }
                        else
                        {
                            etiquetas += " | " + g;
                        }
                    }
                    // The new page gets the parameters built above and opens no suggestion of
                    // its own. The push is not awaited.
                    Navigation.PushAsync(new Vistas.DetalleSeries(ComoSerie(ParametrosPagina)) { ParametrosRecibe = ParametrosPagina, sugerir = false });


                }
            }

            else
            {
                // Same season parsing as in the retry path; a season text that is not a whole
                // number throws, and the outer catch ends the step with no page pushed.
                var episodios = MoviDetail.Mostrarserieseason
                        .Where(s => s.Season.ToLower() != "all seasons")
                        .Select(s => new Modelos.Season { SeasonNumber = int.Parse(s.Season) }) // Asume que Numeroseason es un string
                        .ToList();
                
                int randomPoster = rand.Next(2);
                // Here randomslider draws 0, 1 or 2 and only 1 picks the backdrop, so the
                // background poster is chosen two times in three.
                int randomslider = rand.Next(3);
                int rannombre = rand.Next(2);
                int ranyear = rand.Next(3);
                // Si MoviDetail no es null, continuar con el código original
                var ParametrosPagina = new Models.Parametros();
                ParametrosPagina.Id = MoviDetail.MovieDetailId;
                // Only this path sets TMBDbId. IdTabTVDB must parse as an integer, or the outer
                // catch ends the step and no page is pushed.
                ParametrosPagina.TMBDbId = int.Parse(MoviDetail.IdTabTVDB);

                ParametrosPagina.OrigenPelicula = false;
                ParametrosPagina.Nombre = rannombre == 0 ? MoviDetail.Name : MoviDetail.NameEnglish;
                ParametrosPagina.Descripcion = MoviDetail.Overview;
                ParametrosPagina.Año = ranyear == 1 ? MoviDetail.StartYear : ranyear == 0 ? MoviDetail.EndYear : (MoviDetail.EndYear == "" && MoviDetail.StartYear == "" ? MoviDetail.ReleaseYear : (MoviDetail.StartYear == "" ? MoviDetail.ReleaseYear : MoviDetail.EndYear));
                ParametrosPagina.Poster = randomPoster == 0 ? "https://image.tmdb.org/t/p/original/" + MoviDetail.Poster : MoviDetail.VerticalPosterUrl;
                ParametrosPagina.Slider = randomslider == 1 ? MoviDetail.BackdropImageUrl : MoviDetail.BackgroundPoster;
               // Only this path sets SeasonTMDID, marking season 1.
               ParametrosPagina.SeasonTMDID = 1;
                // Unlike the retry path, RecomendadoItems comes from this page's parameters, not
                // from the fetched detail.
                ParametrosPagina.RecomendadoItems = ParametrosRecibe.RecomendadoItems;


                ParametrosPagina.SeasonMovieDetail = MoviDetail.SeasonsMovieId;
                ParametrosPagina.seasonsItems = episodios;
                ParametrosPagina.MovieDetailId = MoviDetail.MovieDetailId;
                ParametrosPagina.urlvideo = MoviDetail.HlsUrl;
                ParametrosPagina.Descargar = MoviDetail.LinkFox;
                ParametrosPagina.Tags = MoviDetail.Quality;
                ParametrosPagina.Duracion = MoviDetail.Runtime + " min";
                ParametrosPagina.Generos = "";
                    foreach (var aa in MoviDetail.Genres)
                {
                        if (aa.ToLower() != "all seasons".ToLower())
                    {
                        ParametrosPagina.Generos += aa + ", ";
                    }
                }
                ParametrosPagina.Audios.Clear();
                foreach (var aa in MoviDetail.Audios)
                {
                    ParametrosPagina.Audios.Add(aa.ToUpper());
                }
                ParametrosPagina.Idiomas.Clear();
                foreach (var aa in MoviDetail.Subtitulos)
                {
                    ParametrosPagina.Idiomas.Add(aa.ToUpper());
                }
                ParametrosPagina.Actores.Clear();
                foreach (var aa in MoviDetail.Artists)
                {
                    ParametrosPagina.Actores.Add(aa.Name);
                }
                ParametrosPagina.Temporadas = MoviDetail.Season;
                ParametrosPagina.Reparto = MoviDetail.Actors.Split(", ").ToList();
                ParametrosPagina.UrlDownSeason = "";
                ParametrosPagina.Rating = MoviDetail.Rating.ToString();
                ParametrosPagina.FolderName = MoviDetail.FolderNameUrl;

                // Same tag filtering as in the retry path, again written into this page's
                // etiquetas.
                etiquetas = "";
                foreach (string g in MoviDetail.Tags)
                {
                    if (g == "Series")
                    {
                        continue;
                    }
                    else if (g == "TV-Shows")
                    {
                        continue;
                    }
                    else
                    {
                        etiquetas += " | " + g;
                    }
                }
                Navigation.PushAsync(new Vistas.DetalleSeries(ComoSerie(ParametrosPagina)) { ParametrosRecibe = ParametrosPagina, sugerir = false });
            }
        }
        catch (Exception e)
        {
            // Registrar la excepción en la Consola de salida de Depuración
            System.Diagnostics.Debug.WriteLine($"Error: {e.Message}");
            System.Diagnostics.Debug.WriteLine($"Error: {e.StackTrace}");
        }


        // Reached after any outcome of the try, but skipped by the early return on a page opened
        // as a suggestion.
        Temporada = "";
    }
    /// <summary>The suggested series as a series list hands it to this page (its view model reads it).</summary>
    static Modelo.Mpeliculas ComoSerie(Models.Parametros p) => new Modelo.Mpeliculas { ID = p.Id, Nombre = p.Nombre, Descripcion = p.Descripcion, Año = p.Año, Poster = p.Poster, Slider = p.Slider, Calidad = p.Tags, Videos = p.Descargar };

    /// <summary>
    /// async void, wired to the picker's SelectedIndexChanged. MostrarTemporada runs first.
    /// Selecting "Temporada 1" matches none of the blocks below, so it only runs MostrarTemporada
    /// and raises the change on ParametrosRecibe. A null SelectedItem, as at index -1, throws
    /// outside the inner try blocks.
    /// </summary>
    public async void Picker_SelectedIndexChanged(object sender, EventArgs e)
    {
        MostrarTemporada(sender, e);
        // Season 2 is matched by its text and seasons 3 to 5 by index. Both agree because the
        // picker's items are the five fixed labels in order.
        if (customPicker.SelectedItem.ToString() == "Temporada 2" && Preferences.Get("textSe", "") != "Temporada 2")
        {

            // The season is recorded before the fetch, so a fetch that fails still counts as
            // loaded, and picking the same season again does not retry it.
            TapGestureRecognizer_Tapped(sender, null);


            // Only the chosen season's section stays visible; season 1's section is hidden, and
            // every section is set to Start before the fetch.
            temporadauno.VerticalOptions = LayoutOptions.Start;
            temporadauno.IsVisible = false;
            sugerencias.VerticalOptions = LayoutOptions.Start;
            temporadados.VerticalOptions = LayoutOptions.Start;
            temporadados.IsVisible = true;
            temporadatres.VerticalOptions = LayoutOptions.Start;
            temporadatres.IsVisible = false;
            temporadacuatro.VerticalOptions = LayoutOptions.Start;
            temporadacuatro.IsVisible = false;
            temporadacinco.VerticalOptions = LayoutOptions.Start;
            temporadacinco.IsVisible = false;
            MainPage.SkipUpdate = true;
            try
            {
                var episodios = ParametrosRecibe.seasonsItems;

                int randomPoster = new Random().Next(2);
                int randomslider = new Random().Next(2);
                int rannombre = new Random().Next(2);
                int ranyear = new Random().Next(3);


                // ParametrosPagina is the same object as ParametrosRecibe, so every write below
                // changes this page's parameters in place.
                var ParametrosPagina = ParametrosRecibe;
                var serviceresource = new Servicios.ServiciosDinamicos();
                // The key is SeasonMovieDetail followed by "-2", so a value "887" gives "887-2".
                // The name is the Nombre kept at appearance plus " (serie)".
                var MoviDetailpelicula = await serviceresource.ObtenerDetalleSerieCapitulo(ParametrosPagina.SeasonMovieDetail + "-" + "2", this.Nombre + " (serie)");

                // A null result throws on this first read, before any field is written. A failure
                // further down leaves the fields already written in place.
                ParametrosPagina.Nombre = rannombre == 0 ? MoviDetailpelicula.Name : MoviDetailpelicula.NameEnglish;
                // Unlike the suggestion code, ranyear 2 takes ReleaseYear directly.
                ParametrosPagina.Año = ranyear == 1 ? MoviDetailpelicula.StartYear : ranyear == 0 ? MoviDetailpelicula.EndYear : MoviDetailpelicula.ReleaseYear;
                ParametrosPagina.Descripcion = MoviDetailpelicula.Overview;
                ParametrosPagina.Poster = randomPoster == 0 ? "https://image.tmdb.org/t/p/original/" + MoviDetailpelicula.Poster : MoviDetailpelicula.VerticalPosterUrl;
                ParametrosPagina.Slider = randomslider == 1 ? MoviDetailpelicula.BackdropImageUrl : MoviDetailpelicula.BackgroundPoster;
                // episodios was read from this same object above, so seasonsItems keeps the list
                // it had.
                ParametrosPagina.seasonsItems = episodios;

                ParametrosPagina.Id = MoviDetailpelicula.MovieDetailId;
                // SeasonMovieDetail is replaced by the fetched SeasonsMovieId, so the next season
                // pick builds its key from this new value rather than the series' first one.
                ParametrosPagina.SeasonMovieDetail = MoviDetailpelicula.SeasonsMovieId;
            ParametrosPagina.SelectSeasontabTVDB = MoviDetailpelicula.SelectSeasontabTVDB;
                ParametrosPagina.MovieDetailId = MoviDetailpelicula.MovieDetailId;
                ParametrosPagina.urlvideo = MoviDetailpelicula.HlsUrl;
                ParametrosPagina.Descargar = MoviDetailpelicula.LinkFox;
                ParametrosPagina.Tags = MoviDetailpelicula.Quality;
                ParametrosPagina.Duracion = MoviDetailpelicula.Runtime + " min";
                ParametrosPagina.Generos = "";
                    foreach (var aa in MoviDetailpelicula.Genres)
                {
                        if (aa.ToLower() != "all seasons".ToLower())
                    {
                        ParametrosPagina.Generos += aa + ", ";
                    }
                }
                ParametrosPagina.Audios.Clear();
                foreach (var aa in MoviDetailpelicula.Audios)
                {
                    ParametrosPagina.Audios.Add(aa.ToUpper());
                }
                ParametrosPagina.Idiomas.Clear();
                foreach (var aa in MoviDetailpelicula.Subtitulos)
                {
                    ParametrosPagina.Idiomas.Add(aa.ToUpper());
                }
                ParametrosPagina.Actores.Clear();
                foreach (var aa in MoviDetailpelicula.Artists)
                {
                    ParametrosPagina.Actores.Add(aa.Name);
                }
                ParametrosPagina.Temporadas = MoviDetailpelicula.Season;
                ParametrosPagina.Reparto = MoviDetailpelicula.Actors.Split(", ").ToList();
                ParametrosPagina.UrlDownSeason = "";
                ParametrosPagina.Rating = MoviDetailpelicula.Rating.ToString();
                ParametrosPagina.FolderName = MoviDetailpelicula.FolderNameUrl;
                // Season names are lower-cased before the comparison, so "All Seasons" and "ALL
                // SEASONS" are both dropped.
                ParametrosPagina.RecomendadoItems = MoviDetailpelicula.Mostrarserieseason.Where(r => r.Season.ToLower() != "all seasons").ToList();
                // Records the season number loaded; the later blocks set 3, 4 and 5.
                ParametrosPagina.SeasonTMDID = 2;


                etiquetas = "";
                foreach (string g in MoviDetailpelicula.Tags)
                {
                    if (g == "Series")
                    {
                        continue;
                    }
                    else if (g == "TV-Shows")
                    {
                        continue;
                    }
                    else
                    {
                        etiquetas += " | " + g;
                    }
                }
            }
            catch (Exception ex)
            {
                // Registrar la excepción en la consola de depuración
                Debug.WriteLine($"Error: {ex.Message}");
            }
            // Runs after success or failure alike, expanding the season 2 section.
            temporadados.VerticalOptions = LayoutOptions.CenterAndExpand;
        }
        // Seasons 3 to 5 repeat the season 2 steps, each with its own section, key suffix and
        // SeasonTMDID.
        if (customPicker.SelectedIndex == 2 && Preferences.Get("textSe", "") != "Temporada 3")
        {

            TapGestureRecognizer_Tapped(sender, null);


            temporadauno.VerticalOptions = LayoutOptions.Start;
            temporadauno.IsVisible = false;
            sugerencias.VerticalOptions = LayoutOptions.Start;
            temporadados.VerticalOptions = LayoutOptions.Start;
            temporadados.IsVisible = false;
            temporadatres.VerticalOptions = LayoutOptions.Start;
            temporadatres.IsVisible = true;
            temporadacuatro.VerticalOptions = LayoutOptions.Start;
            temporadacuatro.IsVisible = false;
            temporadacinco.VerticalOptions = LayoutOptions.Start;
            temporadacinco.IsVisible = false;
            MainPage.SkipUpdate = true;
            try
            {
                var episodios = ParametrosRecibe.seasonsItems;

                int randomPoster = new Random().Next(2);
                int randomslider = new Random().Next(2);
                int rannombre = new Random().Next(2);
                int ranyear = new Random().Next(3);


                var ParametrosPagina = ParametrosRecibe;
                var serviceresource = new Servicios.ServiciosDinamicos();
                // Key suffix "-3", appended to SeasonMovieDetail as left by any earlier season
                // pick.
                var MoviDetailpelicula = await serviceresource.ObtenerDetalleSerieCapitulo(ParametrosPagina.SeasonMovieDetail + "-" + "3", this.Nombre + " (serie)");

                ParametrosPagina.Nombre = rannombre == 0 ? MoviDetailpelicula.Name : MoviDetailpelicula.NameEnglish;
                ParametrosPagina.Año = ranyear == 1 ? MoviDetailpelicula.StartYear : ranyear == 0 ? MoviDetailpelicula.EndYear : MoviDetailpelicula.ReleaseYear;
                ParametrosPagina.Descripcion = MoviDetailpelicula.Overview;
                ParametrosPagina.Poster = randomPoster == 0 ? "https://image.tmdb.org/t/p/original/" + MoviDetailpelicula.Poster : MoviDetailpelicula.VerticalPosterUrl;
                ParametrosPagina.Slider = randomslider == 1 ? MoviDetailpelicula.BackdropImageUrl : MoviDetailpelicula.BackgroundPoster;
                ParametrosPagina.seasonsItems = episodios;

                ParametrosPagina.Id = MoviDetailpelicula.MovieDetailId;
                ParametrosPagina.SeasonMovieDetail = MoviDetailpelicula.SeasonsMovieId;
                ParametrosPagina.SelectSeasontabTVDB = MoviDetailpelicula.SelectSeasontabTVDB;
                ParametrosPagina.MovieDetailId = MoviDetailpelicula.MovieDetailId;
                ParametrosPagina.urlvideo = MoviDetailpelicula.HlsUrl;
                ParametrosPagina.Descargar = MoviDetailpelicula.LinkFox;
                ParametrosPagina.Tags = MoviDetailpelicula.Quality;
                ParametrosPagina.Duracion = MoviDetailpelicula.Runtime + " min";
                ParametrosPagina.Generos = "";
                    foreach (var aa in MoviDetailpelicula.Genres)
                {
                        if (aa.ToLower() != "all seasons".ToLower())
                    {
                        ParametrosPagina.Generos += aa + ", ";
                    }
                }
                ParametrosPagina.Audios.Clear();
                foreach (var aa in MoviDetailpelicula.Audios)
                {
                    ParametrosPagina.Audios.Add(aa.ToUpper());
                }
                ParametrosPagina.Idiomas.Clear();
                foreach (var aa in MoviDetailpelicula.Subtitulos)
                {
                    ParametrosPagina.Idiomas.Add(aa.ToUpper());
                }
                ParametrosPagina.Actores.Clear();
                foreach (var aa in MoviDetailpelicula.Artists)
                {
                    ParametrosPagina.Actores.Add(aa.Name);
                }
                ParametrosPagina.Temporadas = MoviDetailpelicula.Season;
                ParametrosPagina.Reparto = MoviDetailpelicula.Actors.Split(", ").ToList();
                ParametrosPagina.UrlDownSeason = "";
                ParametrosPagina.Rating = MoviDetailpelicula.Rating.ToString();
                ParametrosPagina.FolderName = MoviDetailpelicula.FolderNameUrl;
                ParametrosPagina.RecomendadoItems = MoviDetailpelicula.Mostrarserieseason.Where(r => r.Season.ToLower() != "all seasons").ToList();
                ParametrosPagina.SeasonTMDID = 3;


                etiquetas = "";
                foreach (string g in MoviDetailpelicula.Tags)
                {
                    if (g == "Series")
                    {
                        continue;
                    }
                    else if (g == "TV-Shows")
                    {
                        continue;
                    }
                    else
                    {
                        etiquetas += " | " + g;
                    }
                }
            }
            catch (Exception ex)
            {
                // Registrar la excepción en la consola de depuración
                Debug.WriteLine($"Error: {ex.Message}");
            }
            temporadatres.VerticalOptions = LayoutOptions.CenterAndExpand;
        }
        if (customPicker.SelectedIndex == 3 && Preferences.Get("textSe", "") != "Temporada 4")
        {

            TapGestureRecognizer_Tapped(sender, null);


            temporadauno.VerticalOptions = LayoutOptions.Start;
            temporadauno.IsVisible = false;
            sugerencias.VerticalOptions = LayoutOptions.Start;
            temporadados.VerticalOptions = LayoutOptions.Start;
            temporadados.IsVisible = false;
            temporadatres.VerticalOptions = LayoutOptions.Start;
            temporadatres.IsVisible = false;
            temporadacuatro.VerticalOptions = LayoutOptions.Start;
            temporadacuatro.IsVisible = true;
            temporadacinco.VerticalOptions = LayoutOptions.Start;
            temporadacinco.IsVisible = false;
            MainPage.SkipUpdate = true;
            try
            {
                var episodios = ParametrosRecibe.seasonsItems;

                int randomPoster = new Random().Next(2);
                int randomslider = new Random().Next(2);
                int rannombre = new Random().Next(2);
                int ranyear = new Random().Next(3);


                var ParametrosPagina = ParametrosRecibe;
                var serviceresource = new Servicios.ServiciosDinamicos();
                // Key suffix "-4", appended to SeasonMovieDetail as left by any earlier season
                // pick.
                var MoviDetailpelicula = await serviceresource.ObtenerDetalleSerieCapitulo(ParametrosPagina.SeasonMovieDetail + "-" + "4", this.Nombre + " (serie)");

                ParametrosPagina.Nombre = rannombre == 0 ? MoviDetailpelicula.Name : MoviDetailpelicula.NameEnglish;
                ParametrosPagina.Año = ranyear == 1 ? MoviDetailpelicula.StartYear : ranyear == 0 ? MoviDetailpelicula.EndYear : MoviDetailpelicula.ReleaseYear;
                ParametrosPagina.Descripcion = MoviDetailpelicula.Overview;
                ParametrosPagina.Poster = randomPoster == 0 ? "https://image.tmdb.org/t/p/original/" + MoviDetailpelicula.Poster : MoviDetailpelicula.VerticalPosterUrl;
                ParametrosPagina.Slider = randomslider == 1 ? MoviDetailpelicula.BackdropImageUrl : MoviDetailpelicula.BackgroundPoster;
                ParametrosPagina.seasonsItems = episodios;

                ParametrosPagina.Id = MoviDetailpelicula.MovieDetailId;
                ParametrosPagina.SeasonMovieDetail = MoviDetailpelicula.SeasonsMovieId;
                ParametrosPagina.SelectSeasontabTVDB = MoviDetailpelicula.SelectSeasontabTVDB;
                ParametrosPagina.MovieDetailId = MoviDetailpelicula.MovieDetailId;
                ParametrosPagina.urlvideo = MoviDetailpelicula.HlsUrl;
                ParametrosPagina.Descargar = MoviDetailpelicula.LinkFox;
                ParametrosPagina.Tags = MoviDetailpelicula.Quality;
                ParametrosPagina.Duracion = MoviDetailpelicula.Runtime + " min";
                ParametrosPagina.Generos = "";
                    foreach (var aa in MoviDetailpelicula.Genres)
                {
                        if (aa.ToLower() != "all seasons".ToLower())
                    {
                        ParametrosPagina.Generos += aa + ", ";
                    }
                }
                ParametrosPagina.Audios.Clear();
                foreach (var aa in MoviDetailpelicula.Audios)
                {
                    ParametrosPagina.Audios.Add(aa.ToUpper());
                }
                ParametrosPagina.Idiomas.Clear();
                foreach (var aa in MoviDetailpelicula.Subtitulos)
                {
                    ParametrosPagina.Idiomas.Add(aa.ToUpper());
                }
                ParametrosPagina.Actores.Clear();
                foreach (var aa in MoviDetailpelicula.Artists)
                {
                    ParametrosPagina.Actores.Add(aa.Name);
                }
                ParametrosPagina.Temporadas = MoviDetailpelicula.Season;
                ParametrosPagina.Reparto = MoviDetailpelicula.Actors.Split(", ").ToList();
                ParametrosPagina.UrlDownSeason = "";
                ParametrosPagina.Rating = MoviDetailpelicula.Rating.ToString();
                ParametrosPagina.FolderName = MoviDetailpelicula.FolderNameUrl;
                ParametrosPagina.RecomendadoItems = MoviDetailpelicula.Mostrarserieseason.Where(r => r.Season.ToLower() != "all seasons").ToList();
                ParametrosPagina.SeasonTMDID = 4;


                etiquetas = "";
                foreach (string g in MoviDetailpelicula.Tags)
                {
                    if (g == "Series")
                    {
                        continue;
                    }
                    else if (g == "TV-Shows")
                    {
                        continue;
                    }
                    else
                    {
                        etiquetas += " | " + g;
                    }
                }
            }
            catch (Exception ex)
            {
                // Registrar la excepción en la consola de depuración
                Debug.WriteLine($"Error: {ex.Message}");
            }
            temporadacuatro.VerticalOptions = LayoutOptions.CenterAndExpand;
        }
        if (customPicker.SelectedIndex == 4 && Preferences.Get("textSe", "") != "Temporada 5")
        {

            TapGestureRecognizer_Tapped(sender, null);


            temporadauno.VerticalOptions = LayoutOptions.Start;
            temporadauno.IsVisible = false;
            sugerencias.VerticalOptions = LayoutOptions.Start;
            temporadados.VerticalOptions = LayoutOptions.Start;
            temporadados.IsVisible = false;
            temporadatres.VerticalOptions = LayoutOptions.Start;
            temporadatres.IsVisible = false;
            temporadacuatro.VerticalOptions = LayoutOptions.Start;
            temporadacuatro.IsVisible = false;
            temporadacinco.VerticalOptions = LayoutOptions.Start;
            temporadacinco.IsVisible = true;
            MainPage.SkipUpdate = true;
            try
            {
                var episodios = ParametrosRecibe.seasonsItems;

                int randomPoster = new Random().Next(2);
                int randomslider = new Random().Next(2);
                int rannombre = new Random().Next(2);
                int ranyear = new Random().Next(3);


                var ParametrosPagina = ParametrosRecibe;
                var serviceresource = new Servicios.ServiciosDinamicos();
                // Key suffix "-5", appended to SeasonMovieDetail as left by any earlier season
                // pick.
                var MoviDetailpelicula = await serviceresource.ObtenerDetalleSerieCapitulo(ParametrosPagina.SeasonMovieDetail + "-" + "5", this.Nombre + " (serie)");

                ParametrosPagina.Nombre = rannombre == 0 ? MoviDetailpelicula.Name : MoviDetailpelicula.NameEnglish;
                ParametrosPagina.Año = ranyear == 1 ? MoviDetailpelicula.StartYear : ranyear == 0 ? MoviDetailpelicula.EndYear : MoviDetailpelicula.ReleaseYear;
                ParametrosPagina.Descripcion = MoviDetailpelicula.Overview;
                ParametrosPagina.Poster = randomPoster == 0 ? "https://image.tmdb.org/t/p/original/" + MoviDetailpelicula.Poster : MoviDetailpelicula.VerticalPosterUrl;
                ParametrosPagina.Slider = randomslider == 1 ? MoviDetailpelicula.BackdropImageUrl : MoviDetailpelicula.BackgroundPoster;
                ParametrosPagina.seasonsItems = episodios;

                ParametrosPagina.Id = MoviDetailpelicula.MovieDetailId;
                ParametrosPagina.SeasonMovieDetail = MoviDetailpelicula.SeasonsMovieId;
                ParametrosPagina.SelectSeasontabTVDB = MoviDetailpelicula.SelectSeasontabTVDB;
                ParametrosPagina.MovieDetailId = MoviDetailpelicula.MovieDetailId;
                ParametrosPagina.urlvideo = MoviDetailpelicula.HlsUrl;
                ParametrosPagina.Descargar = MoviDetailpelicula.LinkFox;
                ParametrosPagina.Tags = MoviDetailpelicula.Quality;
                ParametrosPagina.Duracion = MoviDetailpelicula.Runtime + " min";
                ParametrosPagina.Generos = "";
                    foreach (var aa in MoviDetailpelicula.Genres)
                {
                        if (aa.ToLower() != "all seasons".ToLower())
                    {
                        ParametrosPagina.Generos += aa + ", ";
                    }
                }
                ParametrosPagina.Audios.Clear();
                foreach (var aa in MoviDetailpelicula.Audios)
                {
                    ParametrosPagina.Audios.Add(aa.ToUpper());
                }
                ParametrosPagina.Idiomas.Clear();
                foreach (var aa in MoviDetailpelicula.Subtitulos)
                {
                    ParametrosPagina.Idiomas.Add(aa.ToUpper());
                }
                ParametrosPagina.Actores.Clear();
                foreach (var aa in MoviDetailpelicula.Artists)
                {
                    ParametrosPagina.Actores.Add(aa.Name);
                }
                ParametrosPagina.Temporadas = MoviDetailpelicula.Season;
                ParametrosPagina.Reparto = MoviDetailpelicula.Actors.Split(", ").ToList();
                ParametrosPagina.UrlDownSeason = "";
                ParametrosPagina.Rating = MoviDetailpelicula.Rating.ToString();
                ParametrosPagina.FolderName = MoviDetailpelicula.FolderNameUrl;
                ParametrosPagina.RecomendadoItems = MoviDetailpelicula.Mostrarserieseason.Where(r => r.Season.ToLower() != "all seasons").ToList();
                ParametrosPagina.SeasonTMDID = 5;


                etiquetas = "";
                foreach (string g in MoviDetailpelicula.Tags)
                {
                    if (g == "Series")
                    {
                        continue;
                    }
                    else if (g == "TV-Shows")
                    {
                        continue;
                    }
                    else
                    {
                        etiquetas += " | " + g;
                    }
                }
            }
            catch (Exception ex)
            {
                // Registrar la excepción en la consola de depuración
                Debug.WriteLine($"Error: {ex.Message}");
            }
            temporadacinco.VerticalOptions = LayoutOptions.CenterAndExpand;
        }
        // The name, year, overview and download labels read this page's ParametrosRecibe.
        OnPropertyChanged(nameof(ParametrosRecibe));
    }

    /// <summary>Records the season being loaded under "textSe", so picking it again does not reload it.</summary>
    void TapGestureRecognizer_Tapped(object sender, TappedEventArgs e)
    {
        Preferences.Set("textSe", customPicker.SelectedItem?.ToString());
    }
   /// <summary>
   /// Shared by all five episode lists. MostrarCapitulo runs first, and EpisodeTitle is then
   /// cleared, so a deselection leaves it empty.
   /// </summary>
   public void collectionCapitulos_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        MostrarCapitulo(sender, e);
        EpisodeTitle.Clear();

        if (e.CurrentSelection.Count() > 0)
        {
            // The selected item must be a Models.listCapitulos or the cast throws. A negative
            // Number adds nothing and leaves the flags unchanged.
            int indexItem = ((Models.listCapitulos)e.CurrentSelection.FirstOrDefault()).Number;
            if (indexItem >= 0)
            {
                EpisodeTitle.Add(((Models.listCapitulos)e.CurrentSelection.FirstOrDefault()).Title);
                EpisodeTitle.Add(((Models.listCapitulos)e.CurrentSelection.FirstOrDefault()).Thumbnail);
                EpisodeTitle.Add(((Models.listCapitulos)e.CurrentSelection.FirstOrDefault()).Descripcion);
                EpisodeTitle.Add(((Models.listCapitulos)e.CurrentSelection.FirstOrDefault()).Season);
                EpisodeTitle.Add(((Models.listCapitulos)e.CurrentSelection.FirstOrDefault()).QualityEpisode);
                // Whichever season list the episode came from, picking it sets SeePubliToast and
                // the static MainPage.PubliToast and clears the three ad flags.
                SeePubliToast = true;
                SinSeeAd = false;
                SeeAd = false;
                SeeAds = false;
                

                    MainPage.PubliToast = true;

               

            }
        }

    }
    /// <summary>
    /// Returning true suppresses the default back navigation. The page pops itself instead, with
    /// EntoDetaSeri set so MainPage can tell this path apart.
    /// </summary>
    protected override bool OnBackButtonPressed()
    {
        MainPage.EntoDetaSeri = true;
        // The pop is not awaited, so the preference below is set as soon as the pop has started.
        Navigation.PopAsync();
        Preferences.Set("TipoContenidoMixes", "Todos");
        return true;
    }

    async void OnVolverClicked(object sender, EventArgs e)
    {
        MainPage.EntoDetaSeri = true;
        // Here the pop is awaited, so the preference is set only after it completes.
        await Navigation.PopAsync();


        Preferences.Set("TipoContenidoMixes", "Todos");



    }
    /// <summary>
    /// Runs on the thread pool from ObtenerColoresPrincipales and blocks on .Result for both the
    /// response and its body. A failure surfaces as an AggregateException inside that discarded
    /// task. Whatever body comes back goes to the bitmap decoder, which throws if it is not an
    /// image.
    /// </summary>
    public void ProcesarImagenPoster(string input)
    {
        using var client = new HttpClient();
        using HttpResponseMessage getResponse = client.GetAsync(input).Result;
        byte[] getResult = getResponse.Content.ReadAsByteArrayAsync().Result;

        ComputeCenterAndAvergae(getResult);
    }

    public void ComputeCenterAndAvergae(byte[] arrayResult)
    {
        var baseDataStream = new MemoryStream(arrayResult);
        var bitmap1 = new System.Drawing.Bitmap(baseDataStream);
        SingleColor centerPoint = getCenterPoint(bitmap1);
        bitmap1.Dispose();
        // Only the centre colour's X and Y are stored, joined as text with nothing between them; Z
        // is not kept. This write happens on the thread pool, not on the page's thread.
        ParametrosRecibe.ColorCode = centerPoint.color.X + "" + centerPoint.color.Y;
    }
    /// <summary>
    /// Samples a single pixel at the integer centre: a 500 x 750 poster gives (250, 375) and a 1 x
    /// 1 image gives (0, 0). Alpha is dropped.
    /// </summary>
    public SingleColor getCenterPoint(System.Drawing.Bitmap img)
    {
        int y = img.Height / 2;
        int x = img.Width / 2;
        System.Drawing.Color pixel = img.GetPixel(x, y);

        return new SingleColor(pixel.R, pixel.G, pixel.B);
    }

    public async Task Colorize(SingleColor bordercolor, SingleColor innercolor)
    {
        Color colorRectangulo;
        Color colorCirculo;


        if ((byte)bordercolor.color.X == 0 & (byte)bordercolor.color.Y == 0 & (byte)bordercolor.color.Z == 0)
        {
            colorRectangulo = Color.FromArgb(10, 123, 234);
            colorCirculo = Color.FromArgb(44, 54, 255);
        }
        else
        {
            colorRectangulo = Color.FromArgb(150, 36, 123);
            colorCirculo = Color.FromArgb(25, 85, 15);
        }

        if (colorRectangulo.R >= 100 && colorRectangulo.G >= 100 && colorRectangulo.B >= 100)
        {
            colorRectangulo = Color.FromArgb(10, 123, 234);
            colorCirculo = Color.FromArgb(44, 54, 255);
        }
        else if (colorRectangulo.R >= 20 && colorRectangulo.G >= 20 && colorRectangulo.B >= 20)
        {

            if (Math.Abs(colorRectangulo.R - colorCirculo.R) <= 60 &&
             Math.Abs(colorRectangulo.G - colorCirculo.G) <= 60 &&
             Math.Abs(colorRectangulo.B - colorCirculo.B) <= 60)
            {

                /*
                    * colorCirculo y colorRectangulo son los colores del
                    * circulo superior derecho y el rectangulo superior
                    * izquierdo del header. Si la resta de cada uno de los
                    * valores RGB de los colores es de 60 o menos, los
                    * gradiantes de colores son similares y se hace un
                    * cambio para que sea mas entendible el degradado.
                    */


                colorRectangulo = Color.FromArgb(225, 63, 7);
                colorCirculo = Color.FromArgb(104, 50, 7);


            }
        }



        if (colorRectangulo.R == 0 & colorRectangulo.G == 0 & colorRectangulo.B == 0)
        {
            colorRectangulo = Color.FromArgb(255, 0, 0);
        }

        if (colorCirculo.R == 0 & colorCirculo.G == 0 & colorCirculo.B == 0)
        {
            colorCirculo = Color.FromArgb(255, 170, 130);
        }

        if (colorRectangulo.R == 100 & colorRectangulo.G == 100 & colorRectangulo.B == 100) { colorRectangulo = Color.FromArgb(0, 0, 0, 0); }
        if (colorCirculo.R == 100 && colorCirculo.G == 100 && colorCirculo.B == 100) { colorCirculo = Color.FromArgb(0, 0, 0, 0); }
    }


    /// <summary>
    /// Toggles the favourite by comparing the current image source text after removing the "File: "
    /// prefix: an empty star (the binding's, or the orange one set after a removal) saves, a full
    /// one (the binding's, or the red one set after a save) removes.
    /// </summary>
    async void OnImageClicked(object sender, EventArgs e)
    {
        favo = true;

        // The content type is recorded before the star is toggled, whichever way the toggle goes.
        switch (ParametrosRecibe.OrigenPelicula)
        {
            case true:
                Preferences.Set("TipoContidoFavorito", "Pelicula");
                break;
            case false:
                Preferences.Set("TipoContidoFavorito", "Serie");
                break;

        }

        // A source text matching no case leaves the favourite unchanged, and a null Source throws
        // here.
        switch (btnFavorito.Source.ToString().Replace("File: ", ""))
        {
            case "btnFavorito":
            case "normalc.png":
            case "Uri: https://i.postimg.cc/0N3Dq7Z2/estrella-llena-naranja-2.png":





                // Both branches do the same: show the red star first, then save. If the save
                // fails, the star is already red.
                switch (ParametrosRecibe.OrigenPelicula)
                {
                    case true:


                        btnFavorito.Source = "https://i.postimg.cc/65bR2XzY/estrella-llena-roja.png";

                        var servicioFavoritos = new ServicioFavoritos();
                        if(ParametrosRecibe != null)
                        {
                            await servicioFavoritos.GuardarFavorito(ParametrosRecibe.Id, ParametrosRecibe.Nombre, ParametrosRecibe.Poster, ParametrosRecibe.Slider);
                        }
                        




                        break;
                    case false:



                        btnFavorito.Source = "https://i.postimg.cc/65bR2XzY/estrella-llena-roja.png";

                        
                        var servicioFavoritos1 = new ServicioFavoritos();
                        if (ParametrosRecibe != null)
                        {
                            await servicioFavoritos1.GuardarFavorito(ParametrosRecibe.Id, ParametrosRecibe.Nombre, ParametrosRecibe.Poster, ParametrosRecibe.Slider);
                        }






                        break;
                }
                break;
            case "estrella_llena_roja":
            case "activoc.png":
            case "Uri: https://i.postimg.cc/65bR2XzY/estrella-llena-roja.png":
                // Both branches call EliminarFavorito by Id without await and switch to the orange
                // star straight away.
                switch (ParametrosRecibe.OrigenPelicula)
                {
                    case true:

                        var services = new ServicioFavoritos();
                        services.EliminarFavorito(ParametrosRecibe.Id);
                        btnFavorito.Source = "https://i.postimg.cc/0N3Dq7Z2/estrella-llena-naranja-2.png";

                        break;
                    case false:

                        var serviceees = new ServicioFavoritos();
                        serviceees.EliminarFavorito(ParametrosRecibe.Id);
                        btnFavorito.Source = "https://i.postimg.cc/0N3Dq7Z2/estrella-llena-naranja-2.png";





                        break;
                }

                break;
        }



    }

    async void OnDownloadClicked(object sender, EventArgs e)
    {
        // new Uri needs an absolute address in Descargar; anything else, or null, throws from this
        // async void handler. OpenAsync is not awaited.
        Launcher.OpenAsync(new Uri(ParametrosRecibe.Descargar));
    }



    void OnQualityClicked(object sender, EventArgs e)
    {
        // The button's colour holds the toggle state. It starts OrangeRed, so the first tap shows
        // the download row and turns it Orange, and the next tap hides the row and turns it
        // OrangeRed again.
        if (btnQuality.BackgroundColor == Colors.Orange)
        {

            Download.IsVisible = false;
            btnDownload.IsVisible = false;
            btnQuality.BackgroundColor = Colors.OrangeRed;

        }

        else
        {
            Download.IsVisible = true;
            btnDownload.IsVisible = true;
            btnQuality.BackgroundColor = Colors.Orange;
            // poster is refreshed from ParametrosRecibe, which season picks may have rewritten
            // since the page appeared.
            poster = ParametrosRecibe.Poster;


        }
    }

    /// <summary>
    /// Controls created by InitializeComponent; the handlers above reach them through these fields,
    /// so they can only run after it.
    /// </summary>
    ImageButton btnCalificar;
    ImageButton btnFavorito;
    Label Lbluno;
    Label descripcionLabel;
    Label verMasLabel;
    Picker customPicker;
    StackLayout temporadauno;
    CollectionView collectionCapitulos;
    StackLayout temporadados;
    CollectionView collectionCapitulosdos;
    StackLayout temporadatres;
    CollectionView collectionCapitulostres;
    StackLayout temporadacuatro;
    CollectionView collectionCapituloscuatro;
    StackLayout temporadacinco;
    CollectionView collectionCapituloscinco;
    CollectionView sugerencias;
    Button btnQuality;
    Label Download;
    ImageButton btnDownload;

    /// <summary>
    /// Builds the page in code. A full-size grid holds the poster, a fade to the page colour and a
    /// scroll view over the detail grid, with a top bar laid over it. Row 1 holds the header, row 2
    /// the season picker, rows 3 to 7 the five season sections with only season 1 visible, and row
    /// 8 the suggestions. Bindings given source this read the page's ParametrosRecibe. The rest
    /// resolve against the BindingContext, including the commands, the favourite star through
    /// FavoritoColorConverter, the poster, the episode lists and Listseries.
    /// </summary>
    private void InitializeComponent()
    {
        var fondo = Microsoft.Maui.Graphics.Color.FromArgb("#180227");
        var naranja = Microsoft.Maui.Graphics.Color.FromArgb("#E94C1B");

        // Recursos de la página
        var estiloPicker = new Style(typeof(Picker));
        estiloPicker.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = Colors.Transparent });
        estiloPicker.Setters.Add(new Setter { Property = Picker.TextColorProperty, Value = Colors.OrangeRed });
        estiloPicker.Setters.Add(new Setter { Property = Picker.FontSizeProperty, Value = 16d });
        estiloPicker.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.Center });
        estiloPicker.Setters.Add(new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.Center });
        Resources.Add("CustomPickerStyle", estiloPicker);
        Resources.Add("FavoritoColorConverter", new FenreLor.Converter.FavoritoColorConverter());

        NavigationPage.SetHasNavigationBar(this, false);
        Title = "DetalleSeries";

        var contenido = new Grid { BackgroundColor = fondo };

        // Poster de fondo
        var imagenPoster = new CachedImage
        {
            Margin = new Thickness(0, 0, 0, 0),
            Aspect = Aspect.AspectFit,
            BackgroundColor = Colors.Transparent,
            ErrorPlaceholder = "loading_error",
            TranslationY = -100,
            LoadingPlaceholder = "loading"
        };
        imagenPoster.SetBinding(CachedImage.SourceProperty, "ParametrosRecibe.Poster");
        contenido.Children.Add(imagenPoster);

        var degradado = new RoundRectangle
        {
            Opacity = 5,
            HeightRequest = 500,
            VerticalOptions = LayoutOptions.End,
            Fill = new LinearGradientBrush
            {
                EndPoint = new Point(0, 1),
                GradientStops =
                {
                    new GradientStop { Offset = 0.5f, Color = Colors.Transparent },
                    new GradientStop { Offset = 0.8f, Color = fondo }
                }
            }
        };
        contenido.Children.Add(degradado);

        var detalles = new Grid
        {
            RowDefinitions =
            {
                new RowDefinition(new GridLength(400)),
                new RowDefinition(GridLength.Star),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(new GridLength(20))
            }
        };

        // Cabecera con botones, título y descripción
        var cabecera = new StackLayout
        {
            VerticalOptions = LayoutOptions.CenterAndExpand,
            HorizontalOptions = LayoutOptions.Center,
            TranslationY = 20
        };
        Grid.SetRow(cabecera, 1);

        var filaBotones = new StackLayout { Orientation = StackOrientation.Horizontal, Margin = new Thickness(20, 0) };

        var btnReproducir = new Button
        {
            Text = "Reproducir",
            TextColor = Colors.White,
            FontFamily = "rim",
            CornerRadius = 5,
            Margin = new Thickness(0),
            Padding = new Thickness(2),
            BackgroundColor = Colors.OrangeRed,
            FontSize = 15,
            WidthRequest = 150,
            HeightRequest = 48,
            Background = new LinearGradientBrush
            {
                GradientStops =
                {
                    new GradientStop { Color = naranja, Offset = 0.1f },
                    new GradientStop { Color = Microsoft.Maui.Graphics.Color.FromArgb("#E51B1E"), Offset = 1f }
                }
            }
        };
        btnReproducir.SetBinding(Button.CommandProperty, "verPeliculaCommand");
        filaBotones.Children.Add(btnReproducir);

        var acciones = new StackLayout { Orientation = StackOrientation.Horizontal, Margin = new Thickness(20, 0, 0, 0), Spacing = 10 };

        btnCalificar = new ImageButton
        {
            Source = "https://i.postimg.cc/fbKXYdjL/me-gusta.png",
            HeightRequest = 55,
            WidthRequest = 55,
            CornerRadius = 20,
            Padding = new Thickness(10),
            BackgroundColor = Colors.Gray,
            Margin = new Thickness(0, 0, 0, 0),
            Opacity = 0
        };
        acciones.Children.Add(btnCalificar);

        var btnCompartir = new ImageButton
        {
            Source = "https://i.postimg.cc/bJwngv3R/participacion.png",
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            HeightRequest = 40,
            WidthRequest = 40,
            CornerRadius = 5,
            Padding = new Thickness(6),
            BackgroundColor = Colors.Transparent,
            Margin = new Thickness(10, 0, 0, 0)
        };
        btnCompartir.SetBinding(ImageButton.CommandProperty, "CompartirokCommand");
        acciones.Children.Add(btnCompartir);

        btnFavorito = new ImageButton
        {
            HorizontalOptions = LayoutOptions.Center,
            VerticalOptions = LayoutOptions.Center,
            HeightRequest = 45,
            WidthRequest = 45,
            CornerRadius = 5,
            Padding = new Thickness(6),
            BackgroundColor = Colors.Transparent,
            Margin = new Thickness(0, 0, 0, 0)
        };
        btnFavorito.SetBinding(ImageButton.SourceProperty, new Binding("EsFavorita", converter: (IValueConverter)Resources["FavoritoColorConverter"]));
        btnFavorito.SetBinding(ImageButton.CommandProperty, "GuardarFavoritocommand");
        acciones.Children.Add(btnFavorito);

        filaBotones.Children.Add(acciones);
        cabecera.Children.Add(filaBotones);

        Lbluno = new Label
        {
            TextColor = Colors.White,
            FontFamily = "rim",
            HorizontalTextAlignment = TextAlignment.Start,
            LineBreakMode = LineBreakMode.TailTruncation,
            FontSize = 20,
            Margin = new Thickness(20, 2)
        };
        Lbluno.SetBinding(Label.TextProperty, new Binding("ParametrosRecibe.Nombre", source: this));
        cabecera.Children.Add(Lbluno);

        var filaInfo = new StackLayout
        {
            Orientation = StackOrientation.Horizontal,
            HorizontalOptions = LayoutOptions.Start,
            Margin = new Thickness(10, 5, 10, 0)
        };

        var lblAño = new Label
        {
            FontFamily = "rim",
            VerticalTextAlignment = TextAlignment.Center,
            TextColor = Colors.White,
            Margin = new Thickness(10, 0),
            FontSize = 13
        };
        lblAño.SetBinding(Label.TextProperty, new Binding("ParametrosRecibe.Año", source: this));
        filaInfo.Children.Add(lblAño);

        var lblTiempo = new Label
        {
            VerticalTextAlignment = TextAlignment.Center,
            FontFamily = "rim",
            HorizontalOptions = LayoutOptions.Center,
            TextColor = naranja,
            FontSize = 13
        };
        lblTiempo.SetBinding(Label.TextProperty, "ParametrosRecibe.Tiempo");
        filaInfo.Children.Add(lblTiempo);

        var lblCalidad = new Label
        {
            Margin = new Thickness(0, 0, 0, 0),
            VerticalTextAlignment = TextAlignment.Center,
            FontFamily = "rim",
            HorizontalOptions = LayoutOptions.Center,
            TextColor = Microsoft.Maui.Graphics.Color.FromArgb("#E8E8E8"),
            FontSize = 15
        };
        lblCalidad.SetBinding(Label.TextProperty, "ParametrosRecibe.Calidad");

        var marcoCalidad = new Border
        {
            Margin = new Thickness(10, 0, 0, 0),
            Padding = new Thickness(2),
            WidthRequest = 100,
            StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(3) },
            BackgroundColor = Microsoft.Maui.Graphics.Color.FromArgb("#3B0156"),
            Stroke = Brush.OrangeRed,
            StrokeThickness = 1,
            Content = lblCalidad
        };
        filaInfo.Children.Add(marcoCalidad);
        cabecera.Children.Add(filaInfo);

        // Descarga: el botón muestra u oculta el enlace de descarga
        btnQuality = new Button { Text = "Descargar", TextColor = Colors.White, FontFamily = "rim", FontSize = 13, BackgroundColor = Colors.OrangeRed, Margin = new Thickness(20, 10, 20, 0) };
        btnQuality.Clicked += OnQualityClicked;
        Download = new Label { TextColor = Colors.White, FontFamily = "rim", VerticalTextAlignment = TextAlignment.Center, IsVisible = false };
        Download.SetBinding(Label.TextProperty, new Binding("ParametrosRecibe.Descargar", source: this));
        btnDownload = new ImageButton { Source = "https://i.postimg.cc/y84d8rw3/descargar-morado.png", HeightRequest = 40, WidthRequest = 40, IsVisible = false };
        btnDownload.Clicked += OnDownloadClicked;
        cabecera.Children.Add(btnQuality);
        cabecera.Children.Add(new StackLayout { Orientation = StackOrientation.Horizontal, Margin = new Thickness(20, 5), Spacing = 10, Children = { Download, btnDownload } });

        var bloqueDescripcion = new StackLayout { Margin = new Thickness(20, 10) };

        descripcionLabel = new Label
        {
            FontSize = 12,
            Margin = new Thickness(0),
            TextColor = Colors.White,
            FontFamily = "rim",
            HorizontalTextAlignment = TextAlignment.Start
        };
        // Two-way, so SugerenciaAleatoria's write of the same text keeps the label following the picked season.
        descripcionLabel.SetBinding(Label.TextProperty, new Binding("ParametrosRecibe.Descripcion", BindingMode.TwoWay, source: this));
        descripcionLabel.SetBinding(Label.MaxLinesProperty, "MaxLines");
        bloqueDescripcion.Children.Add(descripcionLabel);

        verMasLabel = new Label
        {
            TextColor = Colors.OrangeRed,
            FontAttributes = FontAttributes.Bold,
            FontSize = 12,
            FontFamily = "rim",
            Margin = new Thickness(0, 10, 0, 0)
        };
        verMasLabel.SetBinding(Label.TextProperty, "VerMasTexto");
        var tapVerMas = new TapGestureRecognizer();
        tapVerMas.SetBinding(TapGestureRecognizer.CommandProperty, "VerMasCommand");
        verMasLabel.GestureRecognizers.Add(tapVerMas);
        bloqueDescripcion.Children.Add(verMasLabel);

        cabecera.Children.Add(bloqueDescripcion);
        detalles.Children.Add(cabecera);

        // Selector de temporada
        var marcoSelector = new Border
        {
            Margin = new Thickness(25, 40, 25, 0),
            HeightRequest = 60,
            StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(5) },
            Stroke = Brush.OrangeRed,
            StrokeThickness = 1,
            BackgroundColor = Colors.Transparent
        };
        Grid.SetRow(marcoSelector, 2);

        var filaSelector = new StackLayout { Orientation = StackOrientation.Horizontal, BackgroundColor = fondo };

        customPicker = new Picker
        {
            Margin = new Thickness(10, 0),
            HorizontalOptions = LayoutOptions.Center,
            VerticalOptions = LayoutOptions.Center,
            WidthRequest = 250,
            FontSize = 15,
            Title = "Seleccionar Temporada",
            FontFamily = "rim",
            TitleColor = Colors.White,
            Style = (Style)Resources["CustomPickerStyle"],
            ItemsSource = new string[] { "Temporada 1", "Temporada 2", "Temporada 3", "Temporada 4", "Temporada 5" }
        };
        customPicker.SelectedIndexChanged += Picker_SelectedIndexChanged;
        filaSelector.Children.Add(customPicker);

        filaSelector.Children.Add(new Microsoft.Maui.Controls.Image
        {
            Source = "https://i.postimg.cc/QVGjVkvZ/arriba-abajo.png",
            HeightRequest = 20,
            Margin = new Thickness(20, 0),
            HorizontalOptions = LayoutOptions.EndAndExpand
        });

        marcoSelector.Content = filaSelector;
        detalles.Children.Add(marcoSelector);

        // Temporadas
        collectionCapitulos = new CollectionView();
        temporadauno = CrearSeccionTemporada(3, "ParametrosRecibe.Season1", collectionCapitulos, "Listacapitulos", CrearPlantillaTemporadaUno, true);
        detalles.Children.Add(temporadauno);

        collectionCapitulosdos = new CollectionView();
        temporadados = CrearSeccionTemporada(4, "ParametrosRecibe.Season2", collectionCapitulosdos, "ListacapitulosDos", CrearPlantillaTemporadaDos, false);
        detalles.Children.Add(temporadados);

        collectionCapitulostres = new CollectionView();
        temporadatres = CrearSeccionTemporada(5, "ParametrosRecibe.Season3", collectionCapitulostres, "ListacapitulosTres", CrearPlantillaTemporadaTres, false);
        detalles.Children.Add(temporadatres);

        collectionCapituloscuatro = new CollectionView();
        temporadacuatro = CrearSeccionTemporada(6, "ParametrosRecibe.Season4", collectionCapituloscuatro, "ListacapitulosCuatro", CrearPlantillaTemporadaCuatro, false);
        detalles.Children.Add(temporadacuatro);

        collectionCapituloscinco = new CollectionView();
        temporadacinco = CrearSeccionTemporada(7, "ParametrosRecibe.Season5", collectionCapituloscinco, "ListacapitulosCinco", CrearPlantillaTemporadaCinco, false);
        detalles.Children.Add(temporadacinco);

        // Sugerencias
        var bloqueSugerencias = new StackLayout { Margin = new Thickness(20, 50, 0, 0) };
        Grid.SetRow(bloqueSugerencias, 8);
        bloqueSugerencias.Children.Add(new Label
        {
            Text = "Sugerencias para Ti",
            Margin = new Thickness(0, 0, 0, 15),
            TextColor = Colors.White,
            FontSize = 15,
            FontFamily = "rim"
        });

        sugerencias = new CollectionView
        {
            Margin = new Thickness(0),
            ItemsLayout = new LinearItemsLayout(ItemsLayoutOrientation.Horizontal) { ItemSpacing = 5 },
            ItemTemplate = new DataTemplate(CrearPlantillaSugerencias)
        };
        sugerencias.SetBinding(ItemsView.ItemsSourceProperty, "Listseries");
        bloqueSugerencias.Children.Add(sugerencias);
        detalles.Children.Add(bloqueSugerencias);

        // Barra superior
        var barraSuperior = new StackLayout
        {
            Orientation = StackOrientation.Horizontal,
            HeightRequest = 60,
            VerticalOptions = LayoutOptions.Start
        };

        var btnVolver = new ImageButton
        {
            Source = "https://i.postimg.cc/269ZKftN/flecha-izquierda.png",
            HeightRequest = 40,
            WidthRequest = 40,
            CornerRadius = 18,
            Padding = new Thickness(8),
            BackgroundColor = Colors.Transparent,
            Margin = new Thickness(10, 0, 0, 0),
            Opacity = 0.5
        };
        btnVolver.SetBinding(ImageButton.CommandProperty, "VolverCommand");
        barraSuperior.Children.Add(btnVolver);

        barraSuperior.Children.Add(new ImageButton
        {
            Source = "https://i.postimg.cc/YC1TdWGK/chromecast.png",
            HeightRequest = 50,
            WidthRequest = 50,
            CornerRadius = 18,
            Padding = new Thickness(5),
            HorizontalOptions = LayoutOptions.EndAndExpand,
            BackgroundColor = Microsoft.Maui.Graphics.Color.FromArgb("#171721"),
            Margin = new Thickness(0, 0, 5, 0),
            Opacity = 0
        });

        var capaDetalles = new Grid();
        capaDetalles.Children.Add(detalles);
        capaDetalles.Children.Add(barraSuperior);

        contenido.Children.Add(new ScrollView { Content = capaDetalles });

        Content = contenido;
    }

    StackLayout CrearSeccionTemporada(int fila, string rutaTitulo, CollectionView capitulos, string rutaCapitulos, Func<object> plantilla, bool visible)
    {
        // The section is placed in grid row fila. Its title and episode list bind by path against
        // the BindingContext, and the list reports selections to the shared
        // collectionCapitulos_SelectionChanged handler.
        var seccion = new StackLayout { Margin = new Thickness(20), IsVisible = visible };
        Grid.SetRow(seccion, fila);

        var encabezado = new StackLayout { Margin = new Thickness(0, 10, 0, 20) };
        var titulo = new Label
        {
            TextColor = Colors.OrangeRed,
            FontFamily = "rim",
            FontSize = 20
        };
        titulo.SetBinding(Label.TextProperty, rutaTitulo);
        encabezado.Children.Add(titulo);
        seccion.Children.Add(encabezado);

        capitulos.Margin = new Thickness(0);
        capitulos.SetBinding(ItemsView.ItemsSourceProperty, rutaCapitulos);
        capitulos.ItemsLayout = new LinearItemsLayout(ItemsLayoutOrientation.Vertical) { ItemSpacing = 25 };
        // DataTemplate calls plantilla once for each item shown, so every episode gets its own
        // views.
        capitulos.ItemTemplate = new DataTemplate(plantilla);
        capitulos.SelectionMode = SelectionMode.Single;
        capitulos.SelectionChanged += collectionCapitulos_SelectionChanged;
        seccion.Children.Add(capitulos);

        return seccion;
    }

    /// <summary>
    /// Each season list has its own factory; all five give the same episode layout.
    /// </summary>
    object CrearPlantillaTemporadaUno() => CrearPlantillaCapitulo();
    object CrearPlantillaTemporadaDos() => CrearPlantillaCapitulo();
    object CrearPlantillaTemporadaTres() => CrearPlantillaCapitulo();
    object CrearPlantillaTemporadaCuatro() => CrearPlantillaCapitulo();
    object CrearPlantillaTemporadaCinco() => CrearPlantillaCapitulo();

    /// <summary>One episode (Models.listCapitulos): thumbnail, then title over description.</summary>
    object CrearPlantillaCapitulo()
    {
        var miniatura = new Microsoft.Maui.Controls.Image { WidthRequest = 120, HeightRequest = 70, Aspect = Aspect.AspectFill };
        miniatura.SetBinding(Microsoft.Maui.Controls.Image.SourceProperty, "Thumbnail");
        var titulo = new Label { TextColor = Colors.White, FontFamily = "rim", FontSize = 14 };
        titulo.SetBinding(Label.TextProperty, "Title");
        var resumen = new Label { TextColor = Colors.Gray, FontFamily = "rim", FontSize = 11, MaxLines = 3 };
        resumen.SetBinding(Label.TextProperty, "Descripcion");
        return new StackLayout { Orientation = StackOrientation.Horizontal, Spacing = 10, Children = { miniatura, new StackLayout { Children = { titulo, resumen } } } };
    }

    /// <summary>One suggested series (Modelo.Mpeliculas): poster over name.</summary>
    object CrearPlantillaSugerencias()
    {
        // CachedImage is the FFImageLoading view, which caches the downloaded poster image.
        var portada = new CachedImage { WidthRequest = 110, HeightRequest = 160, Aspect = Aspect.AspectFill };
        portada.SetBinding(CachedImage.SourceProperty, "Poster");
        var nombre = new Label { TextColor = Colors.White, FontFamily = "rim", FontSize = 12, WidthRequest = 110, LineBreakMode = LineBreakMode.TailTruncation };
        nombre.SetBinding(Label.TextProperty, "Nombre");
        return new StackLayout { Children = { portada, nombre } };
    }


}
