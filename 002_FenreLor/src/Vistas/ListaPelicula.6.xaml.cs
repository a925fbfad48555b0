using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Maui.Core.Views;
namespace FenreLor.Vistas;

public partial class ListaPelicula : ContentPage
{
	private sealed partial class es
	{
	}
}
