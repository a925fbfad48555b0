// Jobs B16 and B18: film requests land under Pedidos; an activation code turns the ads off once, driven through the pages.
using FenreLor.Conexion;
using FenreLor.Vistas;
using Newtonsoft.Json.Linq;
using Xunit;

namespace FenreLor.Tests;

public class RequestsTests
{
    /// <summary>
    /// Opens the profile and taps the element numbered right after the given row text.
    /// </summary>
    static void Fila(AppHarness app, string texto)
    {
        app.Tap("Perfil");
        app.Do($"tap {app.Number(texto) + 1}");
    }

    [Fact]
    public void Dos_pedidos_quedan_en_Pedidos()
    {
        using var app = AppHarness.StartCatalogue();
        Fila(app, "Pide tu película");
        Assert.IsType<RegistrarPedidos>(app.CurrentPage);
        // Adding with an empty name must raise the name alert.
        app.Tap("Agregar");
        Assert.Contains("[alert] Alerta: Ingrese el nombre", app.Output);
        foreach (var pedido in new[] { "Pedido Uno", "Pedido Dos" })
        {
            app.Type("Ingrese el nombre", pedido);
            // The link ends in the request's last three letters, for example "Pedido Uno" gives
            // ".../Uno.jpg".
            app.Type("Pegar link de TMDB", "https://image.example/" + pedido[^3..] + ".jpg");
            app.Tap("Agregar");
        }
        // The run's database file is read directly. Both requests must be stored under Pedidos in
        // the order they were added.
        var datos = JObject.Parse(File.ReadAllText(Path.Combine(app.FirebaseData, "newmovies-db.example.json")));
        var pedidos = ((JObject)datos["Pedidos"]).Properties().Select(p => $"{p.Value["Nombre"]} {p.Value["Poster"]}");
        Assert.Equal(["Pedido Uno https://image.example/Uno.jpg", "Pedido Dos https://image.example/Dos.jpg"], pedidos);
    }

    [Fact]
    public async Task Codigo_de_activacion_apaga_los_anuncios_una_vez()
    {
        // Seeds one activation code that has not been used yet.
        using var app = AppHarness.StartCatalogue(_ => CLogin.firebase.Child("CodigosActivacion").Child("H4-PRUEBA").Child("Usado").PutAsync(false).Wait());
        var start = app.Output.Length;
        app.Tap("btnAccion");
        Assert.Contains("[ad] load interstitial", app.Output[start..]);
        app.Do("back");

        Fila(app, "Activar Codigo");
        Assert.IsType<ActivationPage>(app.CurrentPage);
        // An empty code and an unknown code give Error, and the first use of the seeded code
        // succeeds. A second use of the same code fails because the first use marked it used.
        foreach (var (texto, alerta) in new[] { ("", "Error"), ("NO-EXISTE", "Error"), ("H4-PRUEBA", "Éxito"), ("H4-PRUEBA", "Error") })
        {
            app.Type("ActivationCodeEntry", texto);
            start = app.Output.Length;
            app.Tap("activar");
            // Activation is asynchronous. `start` is set before the tap, so an earlier alert
            // cannot satisfy the wait.
            await app.WaitUntil(() => app.Output[start..].Contains($"[alert] {alerta}: "));
        }
        // A successful activation turns ads off for more than two months.
        Assert.True(Preferences.Get("AdsDisabledUntil", DateTime.MinValue) > DateTime.Now.AddMonths(2));

        app.Do("back");
        app.Do("back");
        start = app.Output.Length;
        app.Tap("btnAccion");
        Assert.IsType<FenreLor.Vistas.Categoria.CategoriaAccion>(app.CurrentPage);
        // After activation, opening a category loads no interstitial.
        Assert.DoesNotContain("[ad] load interstitial", app.Output[start..]);
    }
}
