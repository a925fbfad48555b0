using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Maui.Core;
namespace FenreLor.Vistas;

public partial class ListaPelicula : ContentPage
{
	private sealed partial class es
	{
	}
}
