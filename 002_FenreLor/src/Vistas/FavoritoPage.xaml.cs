namespace FenreLor.Vistas;

public partial class FavoritoPage : ContentPage
{
	public FavoritoPage()
	{
		InitializeComponent();
		BindingContext = new VistaModelo.VMfavoritos(Navigation);
	}

	/// <summary>
	/// Reloads on every appearance, so a title removed on its detail page is gone when coming back.
	/// </summary>
	protected override async void OnAppearing()
	{
		base.OnAppearing();
		await ((VistaModelo.VMfavoritos)BindingContext).CargarFavoritos();
	}

	/// <summary>
	/// Clears the selection once the title is open, so the same title opens again after coming back.
	/// </summary>
	void LimpiarSeleccion(object sender, SelectionChangedEventArgs e) => ((CollectionView)sender).SelectedItem = null;
}
