// Jobs B7 (film detail), B8 (video player), B13 (favourites) and B14 (TMDb title detail).
using FenreLor.Modelo;
using FenreLor.Repro;
using FenreLor.Vistas;
using Xunit;

namespace FenreLor.Tests;

public class FilmDetailTests
{
    /// <summary>
    /// A signed-in account is needed so that favourites are saved.
    /// </summary>
    static AppHarness Catalogo() => AppHarness.StartCatalogue(_ => AppHarness.SignUp("h8@prueba.example"));

    static async Task Abrir(AppHarness app, string titulo)
    {
        await app.WaitUntil(() => app.Screen.Contains(titulo));
        // The test picks index 0 of the list element that shows the title.
        app.Do($"pick {app.NumberOn(titulo)} 0");
    }

    [Fact]
    public async Task B7_B13_favourite_from_the_detail_shows_on_the_favourites_page_and_is_removed()
    {
        using var app = Catalogo();
        await Abrir(app, "Acción 01");
        Assert.IsType<DetallePelicula>(app.CurrentPage);
        // The detail loads its favourite state asynchronously. normalc.png means unmarked and
        // activoc.png means marked.
        await app.WaitUntil(() => app.Screen.Contains("normalc.png"));
        app.Do($"tap {app.NumberOn("normalc.png")}");
        await app.WaitUntil(() => app.Screen.Contains("activoc.png"));

        app.Do("back");
        app.Tap("Favoritos");
        Assert.IsType<FavoritoPage>(app.CurrentPage);
        // The marked film is listed on the favourites page. It is opened twice to check that
        // reopening works.
        await Abrir(app, "Acción 01");
        app.Do("back");
        await Abrir(app, "Acción 01");
        Assert.IsType<DetallePelicula>(app.CurrentPage);
        await app.WaitUntil(() => app.Screen.Contains("activoc.png"));
        // Unmarking the film and going back must remove it from the favourites page.
        app.Do($"tap {app.NumberOn("activoc.png")}");
        await app.WaitUntil(() => app.Screen.Contains("normalc.png"));

        app.Do("back");
        Assert.IsType<FavoritoPage>(app.CurrentPage);
        await app.WaitUntil(() => !app.Screen.Contains("Acción 01"));
    }

    [Fact]
    public async Task B8_player_shows_position_picture_in_picture_and_full_screen()
    {
        using var app = Catalogo();
        await app.WaitUntil(() => app.Screen.Contains("El Último Tren"));
        // Tapping carousel item 1 opens the player with that film as its binding context.
        app.Do($"tap {app.NumberOn("CarouselView")} 1");
        Assert.Equal("El Último Tren", ((Mpeliculas)Assert.IsType<VideoPlay>(app.CurrentPage).BindingContext).Nombre);
        app.Do("back");
        await Abrir(app, "Acción 01");
        app.Tap("Ver ahora");
        Assert.IsType<VideoPlay>(app.CurrentPage);
        // A "00:01" position shows that playback advances.
        await app.WaitUntil(() => app.Screen.Contains("Label \"00:01\""));

        app.Tap("Picture in Picture");
        // A second tap while already in Picture in Picture gives the "already in" toast instead of
        // entering again.
        app.Tap("Picture in Picture");
        Assert.Contains("[pip] entered 16/9", app.Output);
        Assert.Contains("[toast] Ya estás en modo Picture in Picture", app.Output);
        // Lowering the reported SDK level makes the page refuse Picture in Picture.
        Android.OS.Build.VERSION.SdkInt = Android.OS.BuildVersionCodes.NMr1;
        app.Tap("Picture in Picture");
        Assert.Contains("[toast] PiP no es compatible con tu dispositivo", app.Output);

        app.Tap("Pantalla completa");
        // EndsWith checks that the orientation request was the last thing written.
        Assert.EndsWith("[orientation] Landscape", app.Output.TrimEnd());
        app.Tap("Salir de pantalla completa");
        Assert.EndsWith("[orientation] Portrait", app.Output.TrimEnd());
        app.Tap("Pantalla completa");
        // Leaving the player while in full screen must return to portrait.
        app.Do("back");
        Assert.IsType<DetallePelicula>(app.CurrentPage);
        Assert.EndsWith("[orientation] Portrait", app.Output.TrimEnd());
    }

    [Fact]
    public async Task B14_tmdb_title_toggles_ver_mas_and_opens_a_suggestion()
    {
        using var app = Catalogo();
        await Abrir(app, "Sombras de Neón");
        Assert.IsType<DetalleTMDB>(app.CurrentPage);
        await app.WaitUntil(() => app.Screen.Contains("Los Herederos del Sol"));
        app.Tap("Ver más");
        app.Tap("Ver menos");
        // Toggling twice returns the button to "Ver más".
        Assert.Contains("Button \"Ver más\"", app.Screen);

        for (var vez = 0; vez < 2; vez++)
        {
            app.Do($"pick {app.NumberOn("Los Herederos del Sol")} 1");
            Assert.Contains("Label \"Los Herederos del Sol\"", app.Screen);
            // Each suggestion opens exactly one page on top of the detail, and back removes it
            // again.
            Assert.Equal(3, app.CurrentPage.Navigation.NavigationStack.Count);
            app.Do("back");
        }
    }
}
