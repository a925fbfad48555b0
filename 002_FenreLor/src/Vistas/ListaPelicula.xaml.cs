/*
 * Home page that, on its first appearance, refreshes the saved Firebase sign-in and then loads the
 * user's business record to show its photo. Each category button starts loading an interstitial ad
 * unless ads are disabled, then pushes the matching page without waiting for the ad. A ten-second
 * timer steps a carousel through positions 0 to 6 and then wraps. obtenerIdUser must run before
 * ObtenerdatosNegocio because the business query uses the id it stores, and the loading dialog the
 * first opens is closed by the second.
 */
using Android.Content;
using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Maui.Core;
using Controls.UserDialogs.Maui;
using Firebase.Auth;
using FenreLor.Conexion;
using FenreLor.Modelo;
using FenreLor.Servicios;
using FenreLor.VistaModelo;
using Newtonsoft.Json;
using System.Timers;
using Plugin.MauiMTAdmob;
using FenreLor.Vistas.Categoria;
using FenreLor.ServiciosTmdb;
using FFImageLoading.Maui;
using CommunityToolkit.Maui.Views;
using Firebase.Database;
using Firebase.Database.Query;
using FenreLor;
using TMDbLib.Objects.General;
using TMDbLib.Objects.TvShows;

namespace FenreLor.Vistas;

public partial class ListaPelicula : ContentPage
{
    private readonly CConexionConta _firebaseService;
    /// <summary>
    /// iduser and correo are filled by obtenerIdUser; if the session refresh fails they stay null,
    /// and the business query then runs with a null id.
    /// </summary>
    private string iduser;
    private string correo;
    /// <summary>
    /// idnegocio, rutafoto and rutafotoComparar take their values from the last business record
    /// returned; rutafotoComparar starts out equal to rutafoto.
    /// </summary>
    private string idnegocio;
    private string rutafoto;
    private string rutafotoComparar;

    /// <summary>
    /// Carousel position the timer scrolls to; DisplayTimeEvent keeps it between 0 and 6.
    /// </summary>
    private int index;

    public ListaPelicula()
	{
		InitializeComponent();
        _firebaseService = new CConexionConta();
        // The view model receives this page's Navigation so it can push pages itself. It also adds,
        // once however many are built, the handlers that show any interstitial or rewarded ad as
        // soon as it finishes loading, whichever button requested it.
        BindingContext = new VMcategoria(Navigation);
        // System.Timers.Timer raises Elapsed on a pool thread, which is why DisplayTimeEvent moves
        // the scroll onto the main thread.
        System.Timers.Timer aTimer = new System.Timers.Timer();
        aTimer.Elapsed += new ElapsedEventHandler(DisplayTimeEvent);
        // Set the Interval to 10 seconds.
        aTimer.Interval = 10000;
        aTimer.Enabled = true;

        aTimer.Start();
    }

    private Mpeliculas userid { get; set; }

    /// <summary>
    /// Cleared after the first pass through OnAppearing, even if sign-in failed, so coming back
    /// from a pushed page neither refreshes the session nor reloads the business.
    /// </summary>
    private bool Actualizar = true;
    async Task obtenerIdUser()
    {
        try
        {
            UserDialogs.Instance.ShowLoading("Cargando...");

            FirebaseAuthProvider auth = new FirebaseAuthProvider(new FirebaseConfig("YOUR_FIREBASE_API_KEY"));
            // The preference holds a whole serialized FirebaseAuth; when it is missing, the
            // default empty string deserializes to null and the lines below fail into the catch.
            var savedfirebaseauth = JsonConvert.DeserializeObject<FirebaseAuth>(Preferences.Get("MyFirebaseRefreshToken", ""));
            var retrivedToken = await auth.RefreshAuthAsync(savedfirebaseauth);
            // The refreshed auth replaces the stored one, while the id and email below are read
            // from the object loaded before the refresh.
            Preferences.Set("MyFirebaseRefreshToken", JsonConvert.SerializeObject(retrivedToken));
            this.iduser = savedfirebaseauth.User.LocalId;
            this.correo = savedfirebaseauth.User.Email;
            // Idkey is static, so every Mpeliculas reader sees this user id.
            Mpeliculas.Idkey = iduser;
        }
        catch (Exception e)
        {
            Console.WriteLine(e.Message);
            // Any failure ends here, including a missing saved session; the loading dialog stays
            // open until ObtenerdatosNegocio hides it.
            Toast.Make("¡sesion expirada!", ToastDuration.Long, 15).Show();
        }
    }

    protected override async void OnAppearing()
    {
        if (Actualizar)
        {
            await obtenerIdUser();
            await ObtenerdatosNegocio();
            Actualizar = false;
        }
    }

    async Task ObtenerdatosNegocio()
    {
        var variableobj = new VMnegocios();
        var obj = new Mnegocios();
        obj.idusuario = iduser;
        var negocios = await variableobj.MostrarNegociosPorIduser(obj);
        // With several records the last one wins; with none, the photo and ids keep whatever they
        // held before.
        foreach (var c in negocios)
        {
            foto.Source = c.foto;
            this.idnegocio = c.idnegocio;
            this.rutafoto = c.foto;
            this.rutafotoComparar = c.foto;
        }
        // Closes the loading dialog opened in obtenerIdUser, so this method must follow it.
        UserDialogs.Instance.HideHud();
    }

    private async void btnAccion_Clicked(object sender, EventArgs e)
    {
        // Each button handler repeats this pattern: request an interstitial unless AdsHelper says
        // ads are off, then push its page at once.
        if (!AdsHelper.AreAdsDisabled())
        {
            CrossMauiMTAdmob.Current.LoadInterstitial("YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
        }

        await Navigation.PushAsync(new CategoriaAccion());
    }
    private async void btnCiencia_Clicked(object sender, EventArgs e)
    {
        if (!AdsHelper.AreAdsDisabled())
        {
            CrossMauiMTAdmob.Current.LoadInterstitial("YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
        }

        await Navigation.PushAsync(new CienciaFiccion());
    }

    private async void btnTerror_Clicked(object sender, EventArgs e)
    {
        if (!AdsHelper.AreAdsDisabled())
        {
            CrossMauiMTAdmob.Current.LoadInterstitial("YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
        }

        await Navigation.PushAsync(new CategoriaTerror());
    }

    private async void btnOtaku_Clicked(object sender, EventArgs e)
    {

        if (!AdsHelper.AreAdsDisabled())
        {
            CrossMauiMTAdmob.Current.LoadInterstitial("YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
        }

        await Navigation.PushAsync(new CategoriaOtaku());
    }

    private async void btnMusica_Clicked(object sender, EventArgs e)
    {
        if (!AdsHelper.AreAdsDisabled())
        {
            CrossMauiMTAdmob.Current.LoadInterstitial("YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
        }

        await Navigation.PushAsync(new CategoriaBaile());
    }

    private async void btnAnime_Clicked(object sender, EventArgs e)
    {
        if (!AdsHelper.AreAdsDisabled())
        {
            CrossMauiMTAdmob.Current.LoadInterstitial("YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
        }
        await Navigation.PushAsync(new CategoriaAnime());
    }

    private async void btnComedia_Clicked(object sender, EventArgs e)
    {
        if (!AdsHelper.AreAdsDisabled())
        {
            CrossMauiMTAdmob.Current.LoadInterstitial("YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
        }

        await Navigation.PushAsync(new CategoriaComedia());
    }

    private async void btnSerie_Clicked(object sender, EventArgs e)
    {
        if (!AdsHelper.AreAdsDisabled())
        {
            CrossMauiMTAdmob.Current.LoadInterstitial("YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
        }

        await Navigation.PushAsync(new CategoriaSeries());
    }

    private async void btnPedido_Clicked(object sender, EventArgs e)
    {
        if (!AdsHelper.AreAdsDisabled())
        {
            CrossMauiMTAdmob.Current.LoadInterstitial("YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
        }

        // RegistrarPedidos is reached through the same ad-then-push steps as the category pages.
        await Navigation.PushAsync(new RegistrarPedidos());
    }

    private async void btnEstreno_Clicked(object sender, EventArgs e)
    {
        if (!AdsHelper.AreAdsDisabled())
        {
            CrossMauiMTAdmob.Current.LoadInterstitial("YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
        }
        await Navigation.PushAsync(new CategoriaEstreno());
    }

    void DisplayTimeEvent(object source, ElapsedEventArgs e)
    {
        MainThread.BeginInvokeOnMainThread(() =>
        {
            Carousel.ScrollTo(index);
        });

        // Example: index 6 becomes 7, the check below resets it to 0, so positions 0 to 6 repeat
        // every seven ticks, about 70 seconds.
        if (index >= 0 && index < 7)
        {
            index = index + 1;
        }


        if(index == 7) 
        { 
            index = 0; 
        }

    }

    private async void btnWester_Clicked(object sender, EventArgs e)
    {
        if (!AdsHelper.AreAdsDisabled())
        {
            CrossMauiMTAdmob.Current.LoadInterstitial("YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
        }

        // Same ad-then-push steps, opening CategoriaWester.
        await Navigation.PushAsync(new CategoriaWester());
    }

    /// <summary>
    /// Reads the poster of the previous and current selection into a local that is not used
    /// afterwards, then clears the selection.
    /// </summary>
    private void accion_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        var previousSelection = e.PreviousSelection.FirstOrDefault() as Mpeliculas;
        string poster;
        if (previousSelection != null)
        {
            poster = previousSelection.Poster;
        }
        var currentSelection = e.CurrentSelection.FirstOrDefault() as Mpeliculas;
        if (currentSelection != null)
        {
            poster = currentSelection.Poster;
        }
        // Setting SelectedItem to null raises SelectionChanged again with an empty current
        // selection; the null checks above let that second pass through without reading a poster.
        LimpiarSeleccion(sender, e);
    }

    /// <summary>
    /// Clears a row's selection once its title is open, so the same title opens again after coming back.
    /// </summary>
    private void LimpiarSeleccion(object sender, SelectionChangedEventArgs e) => ((CollectionView)sender).SelectedItem = null;

    private async void btnSagas_Clicked(object sender, EventArgs e)
    {
        if (!AdsHelper.AreAdsDisabled())
        {
            CrossMauiMTAdmob.Current.LoadInterstitial("YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
        }

        // Same ad-then-push steps, opening CategoriaSaga.
        await Navigation.PushAsync(new CategoriaSaga());
    }
}
