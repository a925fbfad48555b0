// Jobs B5 (catalogue home), B6 (category pages, load-more, ads gate) and B19 (counts).
using System.Text.RegularExpressions;
using Firebase.Database.Query;
using FenreLor.Conexion;
using FenreLor.Modelo;
using FenreLor.VistaModelo;
using FenreLor.Vistas;
using FenreLor.Vistas.Categoria;
using FenreLor.Vistas.ListaSeries;
using FenreLor.Vistas.Login;
using Xunit;

namespace FenreLor.Tests;

public class CatalogueTests
{
    [Fact]
    public async Task B5_home_shows_rows_user_photo_advancing_slider_and_bottom_bar()
    {
        using var app = AppHarness.StartCatalogue(app =>
        {
            // One Negocios record belongs to another user and one to the new account. Only the
            // account's photo may appear.
            var cuenta = AppHarness.SignUp("luz@prueba.example");
            CLogin.firebase.Child("Negocios").PostAsync(new Mnegocios { idusuario = "otro", foto = "https://img.example/otro.png" }).Wait();
            CLogin.firebase.Child("Negocios").PostAsync(new Mnegocios { idusuario = cuenta.User.LocalId, foto = "https://img.example/luz.png" }).Wait();
        });
        var page = Assert.IsType<ListaPelicula>(app.CurrentPage);
        var vm = (VMcategoria)page.BindingContext;
        // The rows load asynchronously from several sources, so the test waits until every
        // collection reaches its seeded count with a longer limit of 30. The action row holds its
        // first page of 21 films.
        await app.WaitUntil(() => vm.Listamovie.Count == 3 && vm.ListaaccionMostrada.Count == 21 && vm.Movies.Count == 6
            && vm.PeliTmdbok.Count == 6 && vm.PopularSeries.Count == 2 && vm.SeriesPopular.Count == 3, 30);
        Assert.Equal("Marea Alta", vm.PopularSeries[0].title);
        // The photo shown is the one from the signed-in user's record.
        Assert.Contains("https://img.example/luz.png", app.Screen);
        Assert.DoesNotContain("¡sesion expirada!", app.Output);

        // The 10-second timer scrolls to the slide it counted on its previous tick: the second tick shows slide 1.
        var carousel = page.FindByName<CarouselView>("Carousel");
        await app.WaitUntil(() => carousel.Position == 1, 30);

        foreach (var (boton, pagina) in new[] { ("Buscar", typeof(BuscadorPeli)), ("Series", typeof(ListaSeries)),
            ("Favoritos", typeof(FavoritoPage)), ("Perfil", typeof(MiPerfil)), ("Pedidos", typeof(RegistrarPedidos)) })
        {
            // last: true takes the last element with that button text, so the bottom bar is used
            // even when the same text appears higher on the screen.
            app.Do($"tap {app.NumberOn($"Button \"{boton}\"", last: true)}");
            Assert.IsType(pagina, app.CurrentPage);
            // The test pops back so each button is tapped from the home page.
            await app.CurrentPage.Navigation.PopAsync();
        }
    }

    [Fact]
    public async Task B5_without_session_the_catalogue_says_expired_and_favourites_stay_empty()
    {
        using var app = AppHarness.StartCatalogue(_ =>
        {
            Mpeliculas.Idkey = null; // a new process: nobody has signed in
            // The favourite is stored under another user's key and must not appear on this user's
            // page.
            Cfavoritos.firebase.Child("Favoritos").Child("otro").Child("acc-02").PutAsync(new Mpeliculas { Nombre = "Acción 02" }).Wait();
        });
        Assert.IsType<ListaPelicula>(app.CurrentPage);
        Assert.Contains("[toast] ¡sesion expirada!", app.Output);

        await app.WaitUntil(() => app.Screen.Contains("Acción 01"));
        app.Do($"pick {app.NumberOn("Acción 01")} 0");
        // normalc.png is the unmarked favourite icon. Without a session, tapping it must leave the
        // icon unmarked.
        app.Do($"tap {app.NumberOn("normalc.png")}");
        Assert.Contains("normalc.png", app.Screen);
        app.Do("back");
        app.Tap("Favoritos");
        Assert.IsType<FavoritoPage>(app.CurrentPage);
        // No film of the action genre may be listed among the favourites.
        Assert.DoesNotContain("Acción 0", app.Screen);
    }

    [Fact]
    public async Task B6_category_page_pages_by_21_opens_the_film_and_respects_the_ads_gate()
    {
        using var app = AppHarness.StartCatalogue(app =>
        {
            // With these records the action genre holds 26 films and comedy holds 22. That gives
            // one partial page after the first 21 for each.
            CaccionC.firebase.Child("Accion").Child("acc-26").PutAsync(new Mpeliculas { Nombre = "Acción 26" }).Wait();
            for (var n = 2; n <= 22; n++)
                CComediaMusica.firebase.Child("Comedia").Child($"com-{n:00}").PutAsync(new Mpeliculas { Nombre = $"Comedia {n:00}" }).Wait();
        });
        var start = app.Output.Length;
        app.Tap("btnAccion");
        // Opening a category loads an interstitial. `muestras` counts how often it is shown on
        // this first opening, so later openings can be compared with it.
        Assert.Contains("[ad] load interstitial YOUR_ADMOB_INTERSTITIAL_UNIT_ID", app.Output[start..]);
        var muestras = Regex.Count(app.Output[start..], @"\[ad\] show interstitial");
        var vm = (VMcategoria)Assert.IsType<CategoriaAccion>(app.CurrentPage).BindingContext;
        await app.WaitUntil(() => vm.ListaaccionMostrada.Count == 21 && vm.Listacomedia.Count == 21);
        // Loading more adds the next page: 21 + 5 = 26, so the last film sits at index 25.
        vm.LoadMoreCommand.Execute(null);
        Assert.Equal(26, vm.ListaaccionMostrada.Count);
        Assert.Equal("Acción 26", vm.ListaaccionMostrada[25].Nombre);
        // Each genre has its own page: after two action pages, comedy's next page is still its second.
        vm.LoadMoreCommand.Execute(null);
        vm.LoadMoreComedias.Execute(null);
        // The comedy page adds its single remaining film: 21 + 1 = 22.
        Assert.Equal(22, vm.Listacomedia.Count);

        for (var vez = 0; vez < 2; vez++)
        {
            // Picking the item at index 3 of the action list opens film 04. This is done twice to
            // check that the detail opens again the same way.
            app.Do("pick 2 3");
            Assert.Equal("Acción 04", ((VMdetalle)Assert.IsType<DetallePelicula>(app.CurrentPage).BindingContext).ParametrosRecibe.Nombre);
            app.Do("back");
        }
        app.Do("back");

        // Opening category pages again adds no handler: each load shows the interstitial as the first one did.
        for (var vez = 0; vez < 2; vez++)
        {
            start = app.Output.Length;
            app.Tap("btnComedia");
            // Every opening must show the same number of interstitials as the first one did.
            Assert.Equal(muestras, Regex.Count(app.Output[start..], @"\[ad\] show interstitial"));
            app.Do("back");
        }

        // An AdsDisabledUntil date in the future must skip loading ads while the category page
        // still opens.
        Preferences.Set("AdsDisabledUntil", DateTime.Now.AddDays(1));
        start = app.Output.Length;
        app.Tap("btnTerror");
        Assert.IsType<CategoriaTerror>(app.CurrentPage);
        Assert.DoesNotContain("[ad] load interstitial", app.Output[start..]);
    }

    [Fact]
    public async Task B19_counts_action_films_and_premieres()
    {
        using var app = AppHarness.StartCatalogue();
        // The app runs without extra seeding, so the counts come from the base data: 25 action
        // films and 2 premieres.
        Assert.Equal(25, await new CConexionConta().GetMoviesCountAsync());
        Assert.Equal(2, await new CConexionConta().MoviesEstreno());
    }
}
