using CommunityToolkit.Maui.Views;
using Firebase.Database;
using Firebase.Database.Query;
using FenreLor;
using System.Timers;
using TMDbLib.Objects.General;
using TMDbLib.Objects.TvShows;

namespace FenreLor.Vistas
{
	public partial class ListaPelicula : ContentPage
	{
	}
}
