/*
 * Checks the start-up path: a first launch shows the welcome page, logs ad setup and registers the
 * picture-in-picture service, and a restart opens the film list. It also checks each welcome
 * button and the counter page.
 */
using FenreLor.PiPinterfax;
using FenreLor.Vistas;
using FenreLor.Vistas.Login;
using FenreLor.Vistas.PagPrincipal;
using Xunit;

namespace FenreLor.Tests;

/// <summary>B1 start, B2 welcome page, B20 the template counter page.</summary>
public class StartTests
{
    [Fact]
    public void B1_first_launch_welcome_later_launches_catalogue_with_ads_and_pip_service()
    {
        using var app = AppHarness.Start();
        Assert.IsType<PaginaIncio>(app.CurrentPage);
        Assert.Contains("[ad] MobileAds initialised", app.Output);
        Assert.IsType<MainActivity.PictureInPictureService>(DependencyService.Get<IPictureInPictureService>());

        // After Restart the welcome page is skipped and the film list shows directly.
        app.Restart();
        Assert.IsType<ListaPelicula>(app.CurrentPage);
    }

    [Fact]
    public void B2_welcome_page_skip_sign_in_sign_up()
    {
        // Each block starts a fresh harness so every button is tried from the welcome page.
        using (var app = AppHarness.Start())
        {
            app.Tap("saltar");
            Assert.IsType<ListaPelicula>(app.CurrentPage);
            // A single stack entry means the film list replaced the welcome page, leaving nothing
            // to go back to.
            Assert.Single(app.CurrentPage.Navigation.NavigationStack);
        }
        using (var app = AppHarness.Start())
        {
            app.Tap("Iniciar Sesión");
            Assert.IsType<PaginaLogin>(app.CurrentPage);
            app.Do("back");
            Assert.IsType<PaginaIncio>(app.CurrentPage);
        }
        using (var app = AppHarness.Start())
        {
            app.Tap("Regístrate Gratis");
            Assert.IsType<CrearCuenta>(app.CurrentPage);
        }
    }

    [Fact]
    public async Task B20_counter_page_counts_clicks()
    {
        using var app = AppHarness.Start();
        // The counter page is pushed straight onto the navigation stack.
        await app.CurrentPage.Navigation.PushAsync(new MainPage());
        app.Tap("Click me");
        Assert.Contains("Button \"Clicked 1 time\"", app.Screen);
        // Tapping by the name CounterBtn hits the same button, and the label turns plural at 2.
        app.Tap("CounterBtn");
        Assert.Contains("Button \"Clicked 2 times\"", app.Screen);
    }
}
