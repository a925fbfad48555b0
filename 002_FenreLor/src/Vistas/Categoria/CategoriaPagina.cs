/*
 * Builds one catalogue page in code. Its bindings are path strings resolved against a new
 * VMcategoria: lista names the item collection, cargarMas names the command run as the list nears
 * its end, and abrir names the command that receives the tapped item. A null cargarMas leaves
 * loading more off.
 */
using FenreLor.VistaModelo;

namespace FenreLor.Vistas.Categoria;

/// <summary>
/// One genre of the catalogue: the genre's visible collection of VMcategoria, its load-more
/// command, a tap that opens the title and a back button.
/// </summary>
public class CategoriaPagina : ContentPage
{
    public CategoriaPagina(string titulo, string lista, string cargarMas, string abrir = "IrpeliculaCommand")
    {
        Title = titulo;
        BindingContext = new VMcategoria(Navigation);

        // With a threshold of 1, the load-more command fires when one item remains beyond those
        // shown.
        var coleccion = new CollectionView { SelectionMode = SelectionMode.Single, RemainingItemsThreshold = 1 };
        coleccion.SetBinding(ItemsView.ItemsSourceProperty, lista);
        if (cargarMas != null)
            coleccion.SetBinding(ItemsView.RemainingItemsThresholdReachedCommandProperty, cargarMas);
        coleccion.SetBinding(SelectableItemsView.SelectionChangedCommandProperty, abrir);
        // The source is the collection itself, not the view model, so the command receives the
        // item just selected.
        coleccion.SetBinding(SelectableItemsView.SelectionChangedCommandParameterProperty, new Binding(nameof(SelectableItemsView.SelectedItem), source: coleccion));
        coleccion.SelectionChanged += (_, _) => coleccion.SelectedItem = null; // the same title opens again after coming back
        coleccion.ItemTemplate = new DataTemplate(() =>
        {
            var poster = new Image { HeightRequest = 150 };
            poster.SetBinding(Image.SourceProperty, "Poster");
            var nombre = new Label();
            nombre.SetBinding(Label.TextProperty, "Nombre");
            return new VerticalStackLayout { Children = { poster, nombre } };
        });

        var volver = new Button { Text = "Volver" };
        volver.SetBinding(Button.CommandProperty, "VolverCommand");

        // The back button stays in the default row 0, so only the collection needs its row set; it
        // then fills the remaining height.
        Content = new Grid
        {
            RowDefinitions = { new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Star) },
            Children = { volver, coleccion }
        };
        Grid.SetRow(coleccion, 1);
    }
}
