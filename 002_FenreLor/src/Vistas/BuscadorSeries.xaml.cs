/*
 * Lets the user search series by name and open one. The page's binding context is a new
 * BuscarSeries view model, and each text change rebuilds ListViewName2's items from that view
 * model's collection. Tapping an item opens DetalleSeries for it.
 */
using FenreLor.Converter;
using FenreLor.Modelo;
using FenreLor.VistaModelo;
using System.Linq;

namespace FenreLor.Vistas;

public partial class BuscadorSeries : ContentPage
{

	public BuscadorSeries()
	{
		InitializeComponent();
		BindingContext = new BuscarSeries();
	}

    private void SearchBar_SearchButtonPressed(object sender, EventArgs e)
    {
      
    }

    private async void ListViewName_ItemSelected(object sender, SelectedItemChangedEventArgs e)
    {
		if (e.SelectedItem == null) return;
		// Clearing the selection lets the same item be tapped again; the resulting null-selection
		// event is ignored by the check above.
		ListViewName2.SelectedItem = null;
		await Navigation.PushAsync(new DetalleSeries(e.SelectedItem as Mpeliculas));
    }

  

    private async void ImageButton_Clicked(object sender, EventArgs e)
    {
        // Returns to the previous page on the navigation stack.
        await Navigation.PopAsync();
    }

    private void Serieebuscar_TextChanged(object sender, TextChangedEventArgs e)
    {
        // Obtén la instancia de BuscarSeries desde el BindingContext de la página
        var viewModel = BindingContext as BuscarSeries;

        if (string.IsNullOrWhiteSpace(e.NewTextValue))
        {

            // Blank text shows the whole collection, with duplicates removed by PeliculaComparar.
            ListViewName2.ItemsSource = viewModel.IngredientsCollection.Distinct(new PeliculaComparar()).ToList();


        }
        else
        {
            // Both sides are lowercased, so typing "DARK" matches the name "The Dark".
            string searchText = e.NewTextValue.ToLower();

            ListViewName2.ItemsSource = viewModel.IngredientsCollection
                .Where(i => i.Nombre.ToLower().Contains(searchText))
                .Distinct(new PeliculaComparar())
                .ToList();


        }
    }
}
