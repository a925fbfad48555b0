using CommunityToolkit.Maui.Views;
using Firebase.Database;
using Firebase.Database.Query;
using FenreLor;
using FenreLor.Clases;
using FenreLor.Clases.VistaPrevia;
using FenreLor.Clases.VistaPrevia.MuestraEpisodioTipoSerie;
using FenreLor.Clases.VistaPrevia.MuestraPelicula;
using FenreLor.Controles.Episodio;
using System.Timers;
using TMDbLib.Objects.General;
using TMDbLib.Objects.TvShows;

namespace FenreLor.Vistas
{
	public partial class ListaPelicula : ContentPage
	{
	}
}
