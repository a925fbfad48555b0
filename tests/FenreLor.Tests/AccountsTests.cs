// Jobs B3, B4, B15, B17: create an account, sign in, the profile and the donations page, driven through the pages.
using FenreLor.VistaModelo;
using FenreLor.Vistas;
using FenreLor.Vistas.Login;
using Xunit;

namespace FenreLor.Tests;

public class AccountsTests
{
    /// <summary>
    /// Returns only the output written after position `start`. An assertion then sees alerts raised
    /// by the following step, not identical ones raised earlier.
    /// </summary>
    static string Since(AppHarness app, int start) => app.Output[start..];

    [Fact]
    public async Task Cuenta_nueva_inicia_sesion_y_se_ve_en_el_perfil()
    {
        using var app = AppHarness.Start();
        app.Tap("iniciarsesion");
        app.Tap("btniniciar");
        app.Type("txtlogin", "ana@prueba.example");
        app.Tap("btniniciar");
        app.Tap("btncrearcuenta");
        Assert.IsType<CrearCuenta>(app.CurrentPage);
        // A single tap with every field empty must raise all three alerts.
        app.Tap("btncrear");
        Assert.Contains("[alert] Alerta: Ingrese su correo", app.Output);
        Assert.Contains("[alert] Alerta: Ingrese su contraseña", app.Output);
        Assert.Contains("[alert] Alerta: Ingrese su nombre", app.Output);
        app.Type("txtnombre", "Ana Prueba");
        app.Type("txtcorreo", "ana@prueba.example");
        app.Type("txtcontraseña", "123456");
        app.Tap("btncrear");
        // A successful account creation lands on the catalogue page.
        Assert.IsType<ListaPelicula>(app.CurrentPage);

        // Another device with the same accounts: the welcome page again, then sign-in.
        File.Delete(Path.Combine(app.DeviceData, "preferences.json"));
        app.Restart();
        // This time the app opens on the welcome page. Registering an email that already has an
        // account must be refused.
        app.Tap("registrarse");
        app.Type("txtnombre", "Otra");
        app.Type("txtcorreo", "ana@prueba.example");
        app.Type("txtcontraseña", "654321");
        app.Tap("btncrear");
        Assert.Contains("[alert] Alerta: El correo ya tiene una cuenta", app.Output);
        app.Do("back");
        app.Tap("iniciarsesion");
        app.Type("txtlogin", "ana@prueba.example");
        app.Type("txtcontraseña", "654321");
        // The output length is recorded before the tap, so Since sees only this sign-in attempt's
        // alert.
        var start = app.Output.Length;
        app.Tap("btniniciar");
        Assert.Contains("[alert] Alerta: Correo o contraseña invalidos", Since(app, start));
        app.Type("txtcontraseña", "123456");
        app.Tap("btniniciar");
        Assert.IsType<ListaPelicula>(app.CurrentPage);
        // A successful sign-in stores a session, so the catalogue must not show the expiry toast.
        Assert.DoesNotContain("¡sesion expirada!", app.Output);

        app.Tap("Perfil");
        // The profile fills its entries asynchronously, so the test waits until both stored values
        // are shown.
        await app.WaitUntil(() => app.Screen.Contains("Entry \"Ana Prueba\"") && app.Screen.Contains("Entry \"ana@prueba.example\""));
        // Number gives the screen number of the text "Pueden Donar", and the tap goes to the
        // element numbered right after it.
        app.Do($"tap {app.Number("Pueden Donar") + 1}");
        Assert.IsType<PagosDonar>(app.CurrentPage);
        app.Tap("Volver");
        Assert.IsType<MiPerfil>(app.CurrentPage);
    }

    [Fact]
    public async Task B15_perfil_guarda_el_nombre_cierra_la_sesion_y_sale_de_la_app()
    {
        // The setup creates an account before the catalogue opens. Wait blocks because the setup
        // callback is synchronous.
        using var app = AppHarness.StartCatalogue(_ => new VMcrearCuenta().CrearCuenta("Eva", "eva@prueba.example", "123456").Wait());
        app.Tap("Perfil");
        await app.WaitUntil(() => app.Screen.Contains("Entry \"Eva\""));
        // The entry is addressed by its current text. Clearing it must raise the name alert and
        // save nothing.
        app.Type("Eva", "");
        app.Tap("Guardar");
        Assert.Contains("[alert] Alerta: Ingrese su nombre", app.Output);
        Assert.DoesNotContain("datos actualizados", app.Output);
        // Once the entry is empty, it is addressed as "Nombres".
        app.Type("Nombres", "Eva Gil");
        app.Tap("Guardar");
        Assert.Contains("[toast] 📡 datos actualizados", app.Output);

        // The restart checks that the new name was saved.
        app.Restart();
        app.Tap("Perfil");
        await app.WaitUntil(() => app.Screen.Contains("Entry \"Eva Gil\""));
        app.Do($"tap {app.Number("Cerrar Sesión") + 1}");
        // Closing the session must leave the login page as the only page on the stack.
        Assert.IsType<PaginaLogin>(app.CurrentPage);
        Assert.Single(app.CurrentPage.Navigation.NavigationStack);

        app.Restart();
        // After closing the session, a restart has no stored session and shows the expiry toast.
        Assert.Contains("[toast] ¡sesion expirada!", app.Output);
        app.Tap("Perfil");
        app.Do($"tap {app.Number("Salir de la App") + 1}");
        // Exiting from the profile must finish the activity.
        Assert.True(app.Activity.IsFinishing);
        Assert.Contains("[activity] finished", app.Output);
    }
}
