/*
 * Declares a private, sealed type nested in the ListaPelicula page; it holds no state.
 */
using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Maui.Views;
using Firebase.Auth;
using Microsoft.Maui.Graphics;
using Plugin.LocalNotification;
using TMDbLib.Objects.General;

namespace FenreLor.Vistas;

public partial class ListaPelicula : ContentPage
{
	private sealed class Element
	{
		/// <summary>
		/// Construction takes no arguments and runs no code.
		/// </summary>
		public Element()
		{
		}
	}
}
