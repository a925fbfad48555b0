using AndroidX.Collection;
using Firebase.Storage;
using Microsoft.Maui.Controls;
using FenreLor.Clases;
using System.Collections.Generic;
using System.Net.Http.Headers;
using System.Reflection.Emit;
using Xamarin.Kotlin.Extensions;
using static Android.Graphics.ColorSpace;

namespace FenreLor.Vistas;

public partial class ListaPelicula : ContentPage
{
	/// <summary>
	/// Static, so one value is shared by every ListaPelicula instance and outlives any single page.
	/// </summary>
	public static item item;
	/// <summary>
	/// Per-instance history; starts empty on each new page.
	/// </summary>
	private LinkedList<string> pilaPaginas = new LinkedList<string>();
	public ListaPelicula()
	{

    }
}
