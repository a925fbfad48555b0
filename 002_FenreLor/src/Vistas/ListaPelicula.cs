using FFImageLoading.Maui;
using FenreLor.Modelo;

namespace FenreLor.Vistas;

public partial class ListaPelicula : ContentPage
{
	
}
