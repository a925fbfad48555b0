/*
 * Adds one field, a linked list of strings, to a partial MAUI content page.
 */
using Microsoft.Maui.Controls;
using System.Collections.Generic;
using System.Net.Http.Headers;
using System.Reflection.Emit;

namespace FenreLor.Vistas;

public partial class ListaPelicula : ContentPage
{
	/// <summary>
	/// Starts empty when the page is constructed.
	/// </summary>
	private LinkedList<string> pilaPaginas = new LinkedList<string>();
}
