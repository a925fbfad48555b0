using FenreLor.VistaModelo;
using System;
using System.Linq;

namespace FenreLor.Vistas;

public partial class BuscadorPeli : ContentPage
{
	public BuscadorPeli()
	{
		InitializeComponent();

        // The handlers cast BindingContext to VMbuscar, so replacing it with another type breaks
        // filtering.
        this.BindingContext = new VMbuscar();

    }
    
    private void SearchBar_TextChanged(object sender, TextChangedEventArgs e)
    {
        var model = this.BindingContext as VMbuscar;

        if (string.IsNullOrWhiteSpace(e.NewTextValue))
        {
            // Si el texto está vacío, mostramos todos los elementos
            this.ListViewName.ItemsSource = model.IngredientsCollection2.Distinct(new Converter.PeliculaComparar()).ToList();
        }
        else
        {
            // Si hay texto, filtramos la lista
            var searchText = e.NewTextValue.ToLower();
            // Matching is case-insensitive by lowering both sides; Distinct with PeliculaComparar
            // removes duplicate films after filtering: the same name in two genres shows once, while
            // "Up" and "UP" are two titles and both stay.
            this.ListViewName.ItemsSource = model.IngredientsCollection2.Where(i => i.Nombre.ToLower().Contains(searchText)).Distinct(new Converter.PeliculaComparar()).ToList();
        }
    }

    private void SearchBar_SearchButtonPressed(object sender, EventArgs e)
    {
           
    }
    
    private async void ListViewName_ItemSelected(object sender, SelectedItemChangedEventArgs e)
    {
        if (e.SelectedItem == null) return;
        // Cleared so that picking the same film again after coming back opens it again.
        ListViewName.SelectedItem = null;
        await Navigation.PushAsync(new DetallePelicula(e.SelectedItem as Modelo.Mpeliculas));
    }

    private async void ImageButton_Clicked(object sender, EventArgs e)
    {
        await Navigation.PopAsync();
    
    }
}
