// Job B10 (series detail) on the sample series "Ciudad de Cristal" (h5-cristal), opened as the series list opens it.
using System.Net;
using System.Net.Sockets;
using System.Text;
using FenreLor.Conexion;
using FenreLor.Datos;
using FenreLor.Modelo;
using FenreLor.Servicios;
using FenreLor.Vistas;
using Firebase.Auth;
using Firebase.Database.Query;
using Newtonsoft.Json;
using Xunit;

namespace FenreLor.Tests;

public class SeriesDetailTests
{
    /// <summary>Starts the app (poster addresses pointed at this run's TMDb server, or at posterHost), runs antes,
    /// opens the series.</summary>
    static async Task<(AppHarness, DetalleSeries)> AbrirSerie(Func<Task> antes = null, string posterHost = null)
    {
        // The setup rewrites the fixed poster host in the seeded series data with this run's TMDb
        // server (taken from TMDB_BASE_URL) or with posterHost. That way poster downloads reach a
        // server the test controls.
        var app = AppHarness.Start(h =>
        {
            var datos = Path.Combine(h.FirebaseData, "shows-db.example.json");
            var tmdb = new Uri(Environment.GetEnvironmentVariable("TMDB_BASE_URL")).Authority;
            File.WriteAllText(datos, File.ReadAllText(datos).Replace("127.0.0.1:5000", posterHost ?? tmdb));
        });
        // Sets the user key that favourites are stored under.
        Mpeliculas.Idkey = "usuario-h5";
        // `antes` runs before the series is read and the page opens, so anything it writes is
        // visible to the page.
        if (antes != null)
            await antes();
        // The series is read the way the series list reads it. Single requires exactly one match.
        var serie = (await new DatoSeries().Serieestreno()).Single(s => s.ID == "h5-cristal");
        await app.CurrentPage.Navigation.PushAsync(new DetalleSeries(serie));
        return (app, (DetalleSeries)app.CurrentPage);
    }

    [Fact]
    public async Task B10_temporadas_capitulo_favorito_color_del_poster_y_volver()
    {
        var (app, pagina) = await AbrirSerie();
        using (app)
        {
            var pantalla = app.Screen;
            Assert.Contains("Label \"Ciudad de Cristal\"", pantalla);
            Assert.Contains("Label \"2021\"", pantalla);
            Assert.Contains("Label \"HD\"", pantalla); // the quality badge
            Assert.Contains("una periodista busca lo único que se oculta", pantalla);
            Assert.Contains("| Reflejos |", pantalla);
            Assert.Contains("| Vidrio roto |", pantalla);
            // The poster colour is sampled asynchronously after the page appears, hence the wait.
            await app.WaitUntil(() => pagina.ParametrosRecibe.ColorCode == "20232"); // poster-rojo.png centre pixel: R 202, G 32

            // Picking season 2 replaces the episode list.
            app.Do($"pick {app.NumberOn("Picker")} 1");
            Assert.Contains("| Prisma |", app.Screen);
            Assert.DoesNotContain("Reflejos", app.Screen);
            app.Do($"pick {app.NumberOn("CollectionView")} 1");
            Assert.Contains("Label \"Transparencia\"", app.Screen);

            var favoritos = Path.Combine(app.FirebaseData, "favorites-db.example.json");
            app.Do($"tap {app.NumberOn("normalc.png")}");
            // A favourite is saved by writing the series ID into the favourites file,
            // asynchronously, so the test waits on the file's contents.
            await app.WaitUntil(() => File.ReadAllText(favoritos).Contains("\"h5-cristal\""));
            app.Do($"tap {app.NumberOn("activoc.png")}");
            await app.WaitUntil(() => !File.ReadAllText(favoritos).Contains("\"h5-cristal\""));
            Assert.Contains("normalc.png", app.Screen);

            app.Do("back");
            // Back must pop the detail page.
            Assert.IsNotType<DetalleSeries>(app.CurrentPage);
        }
    }

    [Fact]
    public async Task Los_manejadores_unidos_hacen_lo_de_ambas_piezas()
    {
        // Assigned inside `antes`, so the test can compare against the token of the newly created
        // account.
        FirebaseAuthLink cuenta = null;
        var (app, pagina) = await AbrirSerie(() =>
        {
            cuenta = AppHarness.SignUp("h5@prueba.example");
            return Task.CompletedTask;
        });
        using (app)
        {
            // OnAppearing: the first piece refreshes the saved session, the second one samples the poster.
            await app.WaitUntil(() => JsonConvert.DeserializeObject<FirebaseAuth>(Preferences.Get("MyFirebaseRefreshToken", "")).FirebaseToken != cuenta.FirebaseToken);

            // "Temporada 2" (after the page's own 2-second write of the overview): the panel switches and season
            // "h5-cristal-2" is read once; the page shows its overview and download address.
            await Task.Delay(2500);
            app.Do($"pick {app.NumberOn("Picker")} 1");
            // Choosing season 2 reads that season and records its number.
            Assert.Equal(2, pagina.ParametrosRecibe.SeasonTMDID);
            // The chosen season's label is kept in preferences.
            Assert.Equal("Temporada 2", Preferences.Get("textSe", ""));
            Assert.Contains("Label \"El secreto sale a la luz.\"", app.Screen);
            Assert.Contains("Label \"2022\"", app.Screen);
            // The download address is shown first, and tapping the icon hands it to the launcher.
            app.Tap("Descargar");
            Assert.Contains("Label \"https://videos.example/ciudad-de-cristal-t2.mp4\"", app.Screen);
            app.Do($"tap {app.NumberOn("descargar-morado.png")}");
            Assert.Contains("[launcher] https://videos.example/ciudad-de-cristal-t2.mp4", app.Output);

            // "Temporada 1" only switches the panel back.
            app.Do($"pick {app.NumberOn("Picker")} 0");
            Assert.Contains("| Reflejos |", app.Screen);
            Assert.DoesNotContain("Prisma", app.Screen);
            // Switching back does not read season 1, so the recorded season stays 2.
            Assert.Equal(2, pagina.ParametrosRecibe.SeasonTMDID);

            // An episode: its title is shown and its fields are kept for the player.
            app.Do($"pick {app.NumberOn("CollectionView")} 0");
            Assert.Contains("Label \"Reflejos\"", app.Screen);
            // The episode's second field is left out of the comparison.
            Assert.Equal(["Reflejos", "Primer día en la redacción.", "1", "HD"], pagina.EpisodeTitle.Where((_, i) => i != 1));
            Assert.True(MainPage.PubliToast);
        }
    }

    [Fact]
    public async Task La_pagina_aparece_sin_esperar_a_que_baje_el_poster()
    {
        // A poster host that answers only once the test lets it (or after 10 s).
        var oyente = new TcpListener(IPAddress.Loopback, 0);
        // Port 0 lets the system choose a free loopback port, which is read back from
        // LocalEndpoint below.
        oyente.Start();
        var soltar = new TaskCompletionSource();
        // Serves a single connection: it reads the request in one read of up to 4096 bytes and
        // waits for release or 10 seconds. It then sends a minimal HTTP/1.1 200 with the PNG and
        // closes.
        var servido = Task.Run(async () =>
        {
            using var cliente = await oyente.AcceptTcpClientAsync();
            var flujo = cliente.GetStream();
            await flujo.ReadAsync(new byte[4096]);
            await Task.WhenAny(soltar.Task, Task.Delay(10000));
            var png = File.ReadAllBytes(Path.Combine(AppHarness.Repo, "002_FenreLor/data/tmdb/poster-rojo.png"));
            await flujo.WriteAsync(Encoding.ASCII.GetBytes($"HTTP/1.1 200 OK\r\nContent-Length: {png.Length}\r\nConnection: close\r\n\r\n"));
            await flujo.WriteAsync(png);
        });
        var (app, pagina) = await AbrirSerie(posterHost: $"127.0.0.1:{((IPEndPoint)oyente.LocalEndpoint).Port}");
        using (app)
        {
            // The page is already shown while the server has not answered, so opening must not
            // wait for the poster.
            Assert.False(servido.IsCompleted);
            Assert.Contains("Label \"Ciudad de Cristal\"", app.Screen);
            // Releasing the server lets the poster arrive, after which its colour is computed.
            soltar.SetResult();
            await app.WaitUntil(() => pagina.ParametrosRecibe.ColorCode == "20232");
        }
        // The listener is stopped only after the app has been disposed.
        oyente.Stop();
    }

    [Fact]
    public async Task Abre_una_serie_sugerida_una_vez_y_esta_ninguna_otra()
    {
        // The related series the page picks from for a name it does not list, each with an "All Seasons" entry.
        string[] sugeridas = ["Shingeki no kyojin (serie)", "Bleach Sennen Kessen-hen (serie)", "One-Punch Man (serie)", "Yu-Gi-Oh, ARC-V (serie)",
            "Ben 10 Alien Force (serie)", "Ben 10 (serie)", "Rick y Morty (serie)", "The Boys (serie)", "Arcane (serie)", "Untold: The Ashley Madison Hack (serie)"];
        var (app, _) = await AbrirSerie(async () =>
        {
            // Ten related series are seeded, each with a season "1" and an "All Seasons" entry.
            for (var i = 0; i < sugeridas.Length; i++)
                await Cseries.firebase.Child("DetalleSeries").Child($"sug-{i}").PutAsync(new DetalleSerie
                {
                    MovieDetailId = $"sug-{i}", SeasonsMovieId = $"sug-{i}", IdTabTVDB = "1", Name = sugeridas[i], NameEnglish = sugeridas[i],
                    Overview = "Una serie sugerida.", StartYear = "2020", EndYear = "2020", Quality = "HD", Poster = "poster-azul.png",
                    VerticalPosterUrl = Environment.GetEnvironmentVariable("TMDB_BASE_URL").Replace("/3/", "/t/p/original/poster-azul.png"),
                    Mostrarserieseason = [new() { Season = "1" }, new() { Season = "All Seasons" }]
                });
        });
        using (app)
        {
            var pila = app.CurrentPage.Navigation.NavigationStack;
            // The page opens one suggestion by itself, giving a stack of three: the root, the
            // series and the suggestion.
            await app.WaitUntil(() => pila.Count == 3);
            Assert.Equal("Ciudad de Cristal", ((DetalleSeries)pila[1]).ParametrosRecibe.Nombre);
            var sugerida = Assert.IsType<DetalleSeries>(pila[2]);
            Assert.Contains(sugerida.ParametrosRecibe.Nombre, sugeridas);
            // Only the numbered season is kept, and the "All Seasons" entry is dropped.
            Assert.Equal([1], sugerida.ParametrosRecibe.seasonsItems.Select(t => t.SeasonNumber));
            Assert.Contains($"Label \"{sugerida.ParametrosRecibe.Nombre}\"", app.Screen);

            await Task.Delay(1000);
            // After a second, no further suggestion has been pushed.
            Assert.Equal(3, pila.Count);
            app.Do("back");
            await Task.Delay(1000);
            // After going back, the series page must not open another suggestion.
            Assert.Equal(2, app.CurrentPage.Navigation.NavigationStack.Count);
        }
    }
}
