/*
 * Plays a title's video. The page binds to the film passed in and publishes its MediaElement
 * through App.mediaElement. It toggles picture in picture and full screen, and stops playback when
 * the page goes away.
 */
using Android.Content.PM;
using FenreLor.PiPinterfax;

namespace FenreLor.Repro;

public partial class VideoPlay : ContentPage
{
	private bool pantallaCompleta;

	public VideoPlay(Modelo.Mpeliculas parametros)
	{
		InitializeComponent();
		BindingContext = parametros;
		App.mediaElement = mediaElement;
	}

	private void PictureInPicture_Clicked(object sender, EventArgs e)
	{
		DependencyService.Get<IPictureInPictureService>().ActivarPictureInPicture();
	}

	/// <summary>
	/// Full screen turns the device to landscape; leaving it (or the page) turns it back to portrait.
	/// </summary>
	private void PantallaCompleta_Clicked(object sender, EventArgs e)
	{
		pantallaCompleta = !pantallaCompleta;
		MainActivity.SetWindowLayout(pantallaCompleta);
		MainActivity.SetOrientation(pantallaCompleta ? ScreenOrientation.Landscape : ScreenOrientation.Portrait);
		btnPantalla.Text = pantallaCompleta ? "Salir de pantalla completa" : "Pantalla completa";
	}

	protected override void OnDisappearing()
	{
		base.OnDisappearing();
		mediaElement.Stop();
		// Calling the handler again flips the flag back, which restores the window and portrait
		// orientation for the next page.
		if (pantallaCompleta)
			PantallaCompleta_Clicked(null, null);
	}
}
