/*
 * Adds a private sealed nested partial class to the ListaPelicula page, with an empty public
 * constructor.
 */
using _Microsoft.Android.Resource.Designer;
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Maui.Views;
using Java.Lang;
using FenreLor.Models;
using FenreLor.Servicios;
using Colors = Microsoft.Maui.Graphics.Colors;

namespace FenreLor.Vistas;

public partial class ListaPelicula : ContentPage
{
    private sealed partial class em
    {
        /// <summary>
        /// Sets no fields and runs no initialization.
        /// </summary>
        public em()
        {
        }
    }
}
