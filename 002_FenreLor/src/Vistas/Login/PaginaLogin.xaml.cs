/*
 * Login screen that checks the email and password fields are filled, then validates them through
 * VMcrearCuenta. On success it replaces the app's root page with a navigation page showing
 * ListaPelicula. A loading dialog is shown before validation and hidden on each path of
 * validarDatos. The other buttons push the account-creation page or pop back.
 */
using FenreLor.VistaModelo;
using Controls.UserDialogs.Maui;

namespace FenreLor.Vistas.Login;

public partial class PaginaLogin : ContentPage
{
	public PaginaLogin()
	{
		InitializeComponent();
	}
    
    private async void btncrearcuenta_Clicked(object sender, EventArgs e)
    {
       await Navigation.PushAsync(new CrearCuenta());
    }

    private async void btniniciar_Clicked(object sender, EventArgs e)
    {
        // The email is trimmed before the emptiness check, so whitespace-only input is rejected;
        // the password is checked untrimmed, so spaces alone pass.
        if (!string.IsNullOrEmpty(txtlogin.Text?.Trim()))
        {
            if (!string.IsNullOrEmpty(txtcontraseña.Text))
            {
                UserDialogs.Instance.ShowLoading("Validando datos...");
                await validarDatos();
            }
            else
            {
                await DisplayAlert("Alerta", "Ingrese su contraseña", "OK");
            }

        }
        else
        {
            await DisplayAlert("Alerta", "Ingrese su correo", "OK");
        }
    }

    async Task validarDatos()
    {
        try
        {
            VMcrearCuenta metodos = new VMcrearCuenta();
            // The email is passed trimmed, matching the earlier check, while the password is sent
            // exactly as typed.
            var ingreso = await metodos.ValidarCuenta(txtlogin.Text.Trim(), txtcontraseña.Text);

            // A false result or an exception hides the loading dialog and reports bad credentials.
            if (ingreso)
            {
                UserDialogs.Instance.HideHud();
                // Setting MainPage to a new NavigationPage discards the stack holding this login
                // page, so back navigation cannot return here.
                Application.Current.MainPage = new NavigationPage(new ListaPelicula());
            }
            else
            {
                UserDialogs.Instance.HideHud();
                await DisplayAlert("Alerta", "Correo o contraseña invalidos", "OK");
            }
        }
        catch (Exception)
        {
            UserDialogs.Instance.HideHud();
            await DisplayAlert("Alerta", "Correo o contraseña invalidos", "OK");
        }
    }

    private void txtlogin_TextChanged(object sender, TextChangedEventArgs e)
    {

    }

    private void txtcontraseña_TextChanged(object sender, TextChangedEventArgs e)
    {

    }

    private async void volver_Clicked(object sender, EventArgs e)
    {
        await Navigation.PopAsync();
    }
}
