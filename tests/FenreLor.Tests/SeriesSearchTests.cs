/*
 * Drives the app through AppHarness text commands (tap, type, pick, back) and checks the current
 * page type and the rendered Screen text. One test covers the series list; the film and series
 * search tests share the Buscar helper, which reads result names back through Nombres. Every
 * control number is looked up on the current screen just before the command that uses it.
 */
using FenreLor.Modelo;
using FenreLor.Vistas;
using FenreLor.Vistas.ListaSeries;
using Xunit;

namespace FenreLor.Tests;

/// <summary>B9 series list, B11 film search, B12 series search, on the sample data (ids h6-*).</summary>
public class SeriesSearchTests
{
    /// <summary>
    /// Reads "ListViewName" on BuscadorPeli and "ListViewName2" on any other page, and casts both
    /// lists' items to Mpeliculas.
    /// </summary>
    static string[] Nombres(AppHarness app) =>
        ((ListView)app.CurrentPage.FindByName(app.CurrentPage is BuscadorPeli ? "ListViewName" : "ListViewName2"))
            .ItemsSource.Cast<Mpeliculas>().Select(m => m.Nombre).ToArray();

    /// <summary>Typing filters ignoring case, the same name from two nodes shows once (also before typing),
    /// clearing shows all; a pick opens the detail, and again after coming back.</summary>
    static void Buscar<TDetalle>(AppHarness app, string dosCasos, string[] esperados, string enDosNodos)
    {
        var todos = Nombres(app);
        // Checks the name held in two nodes shows once even before any typing.
        Assert.Single(todos, enDosNodos);
        // With last: true the command targets the last SearchBar on screen.
        app.Do($"type {app.NumberOn("SearchBar", last: true)} {dosCasos}");
        Assert.Equal(esperados, Nombres(app));
        // The upper-cased name must still match exactly one row, e.g. "MATRIX" gives only
        // ["Matrix"].
        app.Do($"type {app.NumberOn("SearchBar", last: true)} {enDosNodos.ToUpper()}");
        Assert.Equal([enDosNodos], Nombres(app));
        // Typing no text clears the bar, so the full list must return in its first order.
        app.Do($"type {app.NumberOn("SearchBar", last: true)}");
        Assert.Equal(todos, Nombres(app));
        // Leaves the filter on the one name so that row 0 is the wanted title.
        app.Do($"type {app.NumberOn("SearchBar", last: true)} {enDosNodos}");
        // Runs twice to show a pick still opens the detail after coming back.
        for (var vez = 0; vez < 2; vez++)
        {
            app.Do($"pick {app.NumberOn("ListView", last: true)} 0");
            Assert.IsType<TDetalle>(app.CurrentPage);
            Assert.Contains($"Label \"{enDosNodos}\"", app.Screen);
            app.Do("back");
        }
    }

    [Fact]
    public void B9_series_list_loads_every_row_and_a_picked_or_tapped_series_opens_its_detail()
    {
        using var app = AppHarness.Start();
        app.Tap("saltar");
        app.Do($"tap {app.NumberOn("Button \"Series\"", last: true)}");
        Assert.IsType<ListaSeries>(app.CurrentPage);
        foreach (var fila in new[] { "dark-slider.jpg | Dark", "Wednesday", "Narcos", "LUPIN", "MasterChef", "Stranger Things" })
            Assert.Contains(fila, app.Screen);
        for (var vez = 0; vez < 2; vez++)
        {
            // The list is taken as the control numbered right after the last "Crimen" label; its
            // row 0 must be Lupin.
            app.Do($"pick {app.NumberOn("Label \"Crimen\"", last: true) + 1} 0");
            Assert.IsType<DetalleSeries>(app.CurrentPage);
            Assert.Contains("Label \"Lupin\"", app.Screen);
            app.Do("back");
        }
        Assert.IsType<ListaSeries>(app.CurrentPage);
        // Item 0 of the carousel must open Dark.
        app.Do($"tap {app.NumberOn("CarouselView")} 0");
        Assert.IsType<DetalleSeries>(app.CurrentPage);
        Assert.Contains("Label \"Dark\"", app.Screen);
    }

    [Fact]
    public void B11_film_search_filters_ignoring_case_without_duplicates_and_opens_the_film()
    {
        using var app = AppHarness.Start();
        app.Tap("saltar");
        app.Tap("Buscar");
        Assert.IsType<BuscadorPeli>(app.CurrentPage);
        // "up" must match "UP" and "Up" in that order.
        Buscar<DetallePelicula>(app, "up", ["UP", "Up"], "Matrix");
        Assert.IsType<BuscadorPeli>(app.CurrentPage);
    }

    [Fact]
    public void B12_series_search_filters_ignoring_case_without_duplicates_and_opens_the_series()
    {
        using var app = AppHarness.Start();
        app.Tap("saltar");
        app.Do($"tap {app.NumberOn("Button \"Series\"", last: true)}");
        // The series search opens from the buscar-2.png control on the series list.
        app.Do($"tap {app.NumberOn("buscar-2.png", last: true)}");
        Assert.IsType<BuscadorSeries>(app.CurrentPage);
        Buscar<DetalleSeries>(app, "lupin", ["LUPIN", "Lupin"], "Dark");
        Assert.IsType<BuscadorSeries>(app.CurrentPage);
    }
}
