using RGPopup.Maui.Extensions;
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
            // removes duplicate films after filtering, e.g. two entries "Up" and "UP" typed "up"
            // collapse per that comparer.
            this.ListViewName.ItemsSource = model.IngredientsCollection2.Where(i => i.Nombre.ToLower().Contains(searchText)).Distinct(new Converter.PeliculaComparar()).ToList();
        }
    }

    private void SearchBar_SearchButtonPressed(object sender, EventArgs e)
    {
           
    }
    
    private async void ListViewName_ItemSelected(object sender, SelectedItemChangedEventArgs e)
    {
        // SelectedItem can be null when selection clears, and that null reaches DetallePelicula.
        await Navigation.PushAsync(new DetallePelicula(e.SelectedItem as Modelo.Mpeliculas));
    }

    private async void ImageButton_Clicked(object sender, EventArgs e)
    {
        await Navigation.PopAsync();
    
    }
}
