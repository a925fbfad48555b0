using FFImageLoading.Maui;
using Plugin.MauiMtAdmob;
using Plugin.Media.Abstractions;
using RGPopup.Maui.Extensions;
using RGPopup.Maui.Pages;
using FenreLor.Modelo;
using TMDbLib.Objects.Lists;
using TMDbLib.Objects.Movies;
using Movie = FenreLor.Modelo.Movie;

namespace FenreLor.Vistas;

public partial class ListaPelicula : ContentPage
{
	
}
