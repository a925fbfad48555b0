namespace FenreLor.Vistas;

public partial class DetalleTMDB : ContentPage
{
	public DetalleTMDB(Modelo.MoviesTmdb parametros)
	{
		InitializeComponent();
		BindingContext = new VistaModelo.DetalleTmdb(Navigation, parametros);
	}

	/// <summary>
	/// Clears the selection once the suggestion is open, so it opens again after coming back.
	/// </summary>
	void LimpiarSeleccion(object sender, SelectionChangedEventArgs e) => ((CollectionView)sender).SelectedItem = null;
}
