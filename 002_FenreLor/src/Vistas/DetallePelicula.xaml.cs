/*
 * Detail page for one title, bound to a VMdetalle built from the film passed in.
 */
namespace FenreLor.Vistas;

public partial class DetallePelicula : ContentPage
{
	public DetallePelicula(Modelo.Mpeliculas parametros)
	{
		InitializeComponent();
		BindingContext = new VistaModelo.VMdetalle(Navigation, parametros);
	}
}
