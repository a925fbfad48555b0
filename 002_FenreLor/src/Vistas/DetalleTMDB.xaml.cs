namespace FenreLor.Vistas;

public partial class DetalleTMDB : ContentPage
{
	public DetalleTMDB(Modelo.MoviesTmdb parametros)
	{
		InitializeComponent();
		BindingContext = new VistaModelo.DetalleTmdb(Navigation, parametros);
	}
}
