/*
 * Welcome page with three buttons: skipping records a saved flag and swaps the app's root for the
 * movie list, while login and sign-up push their pages onto the current navigation stack.
 */
using FenreLor.Vistas.Login;
using FenreLor.Vistas.PagPrincipal;
using System;

namespace FenreLor.Vistas.PagPrincipal;

public partial class PaginaIncio : ContentPage
{

	public PaginaIncio()
	{
		InitializeComponent();
    }


	private void saltar_Clicked(object sender, EventArgs e)
	{

        Preferences.Set("HasSeenWelcomePage", true);
        // Replaces the root rather than pushing, so this page can't be reached again with Back.
        Application.Current.MainPage = new NavigationPage(new ListaPelicula());

    }

    private async void iniciarsesion_Clicked(object sender, EventArgs e)
	{

        await Navigation.PushAsync(new PaginaLogin());

    }

    private async void registrarse_Clicked(object sender, EventArgs e)
	{
		await Navigation.PushAsync(new CrearCuenta());

    }
  
}
