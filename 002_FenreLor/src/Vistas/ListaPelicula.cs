using FFImageLoading.Maui;
using FenreLor.Modelo;
using TMDbLib.Objects.Movies;

namespace FenreLor.Vistas;

public partial class ListaPelicula : ContentPage
{
	
}
