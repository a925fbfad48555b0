/*
 * Sign-up page that checks the three fields, then has VMcrearCuenta create the account while a
 * loading dialog is shown.
 */
using Controls.UserDialogs.Maui;
using Firebase.Auth;
using FenreLor.VistaModelo;

namespace FenreLor.Vistas.Login;

public partial class CrearCuenta : ContentPage
{
	public CrearCuenta()
	{
		InitializeComponent();
	}

    /// <summary>
    /// Like the sign-in page, one alert per tap for the first empty field; on success the catalogue
    /// becomes the new root.
    /// </summary>
    private async void btncrear_Clicked(object sender, EventArgs e)
    {
        // Name and e-mail are trimmed before the check, so a field of spaces counts as empty. The
        // password is checked and sent exactly as typed, spaces included.
        if (string.IsNullOrEmpty(txtnombre.Text?.Trim()))
            await DisplayAlert("Alerta", "Ingrese su nombre", "OK");
        else if (string.IsNullOrEmpty(txtcorreo.Text?.Trim()))
            await DisplayAlert("Alerta", "Ingrese su correo", "OK");
        else if (string.IsNullOrEmpty(txtcontraseña.Text))
            await DisplayAlert("Alerta", "Ingrese su contraseña", "OK");
        else
        {
            try
            {
                UserDialogs.Instance.ShowLoading("Creando cuenta...");
                await new VMcrearCuenta().CrearCuenta(txtnombre.Text.Trim(), txtcorreo.Text.Trim(), txtcontraseña.Text);
                UserDialogs.Instance.HideHud();
                // Replacing MainPage with a new NavigationPage drops the sign-up pages, so the
                // back button cannot return here.
                Application.Current.MainPage = new NavigationPage(new ListaPelicula());
            }
            catch (FirebaseAuthException ex)
            {
                // The HideHud in the try was skipped by the throw, so the dialog is hidden here.
                // Only FirebaseAuthException is caught.
                UserDialogs.Instance.HideHud();
                await DisplayAlert("Alerta", ex.Reason == AuthErrorReason.EmailExists ? "El correo ya tiene una cuenta" : "No se pudo crear la cuenta", "OK");
            }
        }
    }
}
