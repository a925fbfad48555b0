/*
 * Shows a series' detail page. The constructor copies the incoming Mpeliculas into
 * ParametrosRecibe, binds the page to a VMdetalle built from that same object and the page's
 * Navigation, and clears the "textSe" preference. ObtenerIdusuario reads a serialized Firebase
 * auth object from preferences, refreshes it, stores the result back and records the user's local
 * id. The two selection handlers make one of five season panels visible and write the chosen
 * episode's title into Lbluno.
 */
namespace FenreLor.Vistas;

public partial class DetalleSeries : ContentPage
{
    public static string ID;
    private string reseña;
    private string calificacion;
    private string idcalificacion;
    private string idpelicula;
	private string idusuario;

	public DetalleSeries(Modelo.Mpeliculas parametros)
	{
        // Tags falls back to "" when Calidad is null, and SeasonMovieDetail takes the same ID as
        // Id; the property is filled before InitializeComponent runs.
        ParametrosRecibe = new Models.Parametros { Id = parametros.ID, Nombre = parametros.Nombre, Descripcion = parametros.Descripcion, Año = parametros.Año, Poster = parametros.Poster, Slider = parametros.Slider, Tags = parametros.Calidad ?? "", Descargar = parametros.Videos, SeasonMovieDetail = parametros.ID };
		InitializeComponent();
        // Bindings resolve against the VMdetalle view model, not against this page.
        BindingContext = new VistaModelo.VMdetalle(Navigation, parametros);
        Preferences.Set("textSe", "");

    }

    /// <summary>The series shown; season N's details are read under "{SeasonMovieDetail}-N".</summary>
    public Models.Parametros ParametrosRecibe { get; set; }

    private async Task ObtenerIdusuario()
    {
        // Any exception from deserializing, refreshing or saving is caught and dropped, so
        // idusuario keeps its previous value.
        try
        {
            var authProvider = new Firebase.Auth.FirebaseAuthProvider(new Firebase.Auth.FirebaseConfig("YOUR_FIREBASE_API_KEY"));
            // The stored preference must hold a JSON-serialized FirebaseAuth for the refresh to
            // work.
            var guardarId = Newtonsoft.Json.JsonConvert.DeserializeObject<Firebase.Auth.FirebaseAuth>(Preferences.Get("MyFirebaseRefreshToken", ""));
            var authLink = await authProvider.RefreshAuthAsync(guardarId);
            // The refreshed auth overwrites the stored value, so the next call refreshes from the
            // newer token.
            Preferences.Set("MyFirebaseRefreshToken", Newtonsoft.Json.JsonConvert.SerializeObject(authLink));
            // The id is taken from the deserialized stored object and is only reached after the
            // refresh succeeded.
            this.idusuario = guardarId.User.LocalId;

        }
        catch (Exception)
        {


        }


    }

    /// <summary>Season part of Picker_SelectedIndexChanged: shows the picked season's panel.</summary>
    private void MostrarTemporada(object sender, EventArgs e)
    {

        Picker picker = (Picker)sender;
        string selectedItem = (string)picker.SelectedItem;


        // Each case shows exactly one of the five panels and hides the other four; for example,
        // "Temporada 3" leaves only temporadatres visible. An unlisted item falls to default and
        // changes nothing.
        switch (selectedItem)
        {
            case "Temporada 1":
                picker.TextColor = Colors.White;

                temporadauno.IsVisible = true;
                temporadados.IsVisible = false;
                temporadatres.IsVisible = false;
                temporadacuatro.IsVisible = false;
                temporadacinco.IsVisible = false;

                break;

            case "Temporada 2":
                picker.TextColor = Colors.White;
                picker.TextColor = Colors.White;

                temporadauno.IsVisible = false;
                temporadados.IsVisible = true;
                temporadatres.IsVisible = false;
                temporadacuatro.IsVisible = false;
                temporadacinco.IsVisible = false;
                break;

            case "Temporada 3":
                picker.TextColor = Colors.White;
                temporadauno.IsVisible = false;
                temporadados.IsVisible = false;
                temporadatres.IsVisible = true;
                temporadacuatro.IsVisible = false;
                temporadacinco.IsVisible = false;

                break;

            case "Temporada 4":
                picker.TextColor = Colors.White;
                temporadauno.IsVisible = false;
                temporadados.IsVisible = false;
                temporadatres.IsVisible = false;
                temporadacuatro.IsVisible = true;
                temporadacinco.IsVisible = false;

                break;
            case "Temporada 5":
                picker.TextColor = Colors.White;
                temporadauno.IsVisible = false;
                temporadados.IsVisible = false;
                temporadatres.IsVisible = false;
                temporadacuatro.IsVisible = false;
                temporadacinco.IsVisible = true;
                break;


            default:
                break;
        }

    }


    /// <summary>Part of collectionCapitulos_SelectionChanged: shows the picked episode's title.</summary>
    private void MostrarCapitulo(object sender, SelectionChangedEventArgs e)
    {
        // An empty selection or an item of another type both yield null here, so the label keeps
        // its old text.
        var selectedItem = e.CurrentSelection.FirstOrDefault() as Models.listCapitulos;

        if (selectedItem != null)
        {
            var nombre = selectedItem.Title;

            Lbluno.Text = nombre;
        }

    }


}
