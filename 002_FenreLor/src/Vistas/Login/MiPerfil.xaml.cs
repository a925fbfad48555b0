/*
 * Builds a profile screen entirely in code, then fills it with the signed-in user's name, email
 * and photo, looked up by the email saved in Preferences. InitializeComponent must run first,
 * because every handler reads the control fields it creates. The page can save an edited name to
 * Firebase under the key in Mpeliculas.Idkey, open other pages, close the app or sign out. Signing
 * out clears the saved email and Mpeliculas.Idkey, so later loads and saves on this page do
 * nothing.
 */
using Android.Util;
using FenreLor.Servicios;
using FenreLor.VistaModelo;
using Firebase.Auth;
using Firebase.Database;
using Firebase.Database.Query;
using FenreLor.Conexion;
using CommunityToolkit.Maui.Alerts;
using Microsoft.Maui.Controls.Shapes;
using FenreLor.Modelo;
using Microsoft.Maui;
using Element = Microsoft.Maui.Controls.Element;

namespace FenreLor.Vistas.Login;

public partial class MiPerfil : ContentPage
{
	// controles de la pantalla
	Image foto;
	Button btnsubifoto;
	Button btnGuardar;
	Entry txtNombres;
	Entry txtcorreo;
	ImageButton borrarHistorial;
	CollectionView historial;
	ImageButton pagar;
	ImageButton codigo;
	ImageButton descarga;
	ImageButton pedir;
	ImageButton calificar;
	ImageButton facebook;
	ImageButton btnshare;
	ImageButton grupo;
	ImageButton salirapp;
	ImageButton btnCerrarSesion;

	/// <summary>
	/// The provider name is read from Preferences once, when the page object is created, so a later
	/// change to "Provider" only shows on a new MiPerfil.
	/// </summary>
	public string toastSaludosAmigo = "👨" + Preferences.Get("Provider", "") + " Bienvenid@ de nuevo 😊👏";

	public string toastEnviado = "✉️ mensaje enviado ...";
	public string toastCopiado = "🖼️ teléfono copiado ...";
	public string toasDatosActualizados = "📡 datos actualizados";
	public string toastCopipegado = "📋 copipegado";
	public string toastEditar = "✍️ editar...";
	public string toastActualizando = "🔄 actualizando...";
	public string toastBuscando = "🔍 buscando...";
	public string toastMensajeProgramador = "👉 Te responderemos lo más pronto posible";

	public string toast3 = "✌️ dame 3 ... ";
	public string toast2 = "👌 dame 2 ... ";
	public string toast1 = "🤟 dame 1 ... ";

	public string toastSubIGnorado = "👉 Suscribirse más tarde ...";
	public string toastGuardando = "💾 guardando ...";

	public string toastKitsParentalesStart = "☑️ iniciadas y almacenadas";
	public string toastConfiguracionesInicioApp = "☑️ configuraciones de inicio guardadas ...";

	public string toastBienvenidoCytaVex = "🖖 Bienvenid@ a CytaVex";
	public string toastCategoriasActividades = "☑️ categorias cargadas correctamente";


	/// <summary>
	/// Builds every control and wires its handler; the control fields stay null until this returns.
	/// </summary>
	public MiPerfil()
	{

       InitializeComponent();

	}



    /// <summary>
    /// Runs each time the page is shown, so the data is fetched again after returning from a pushed
    /// page.
    /// </summary>
    protected override void OnAppearing()
    {
        base.OnAppearing();
		// The tab bar is hidden for this page only.
		Shell.SetTabBarIsVisible(this, false);
        var correoGuardado = Preferences.Get("Email", "");
        // Without a saved email nothing is fetched, and the entries keep their placeholders.
        if (!string.IsNullOrEmpty(correoGuardado))

            Task.Run(() =>
            {

                // cargar imagen usuario
                cargarImgUsuario();
                // CARGARMIENDO DATOS USUSARIO
                  MainThread.BeginInvokeOnMainThread(async () =>
                {
                // The call is awaited before UsersFirebase.Nombres and Correo are read, because
                // these values are read from UsersFirebase after that call.
                await UsersFirebase.GetModeloUsuario(correoGuardado);

                txtNombres.Text =  UsersFirebase.Nombres;
                txtcorreo.Text =  UsersFirebase.Correo;


                /// ui datos cargados para EDITAR usuarios

                cargarImgUsuario();
                });
                /// ui datos cargados para EDITAR usuarios

                cargarImgUsuario();

            });

    }


    /// <summary>
    /// Shows the photo of the last record UsersFirebase loaded, when it has one.
    /// </summary>
    void cargarImgUsuario()
    {
        // A null or empty Foto keeps the default picture; the update is sent to the main thread
        // because this is also called from Task.Run.
        if (!string.IsNullOrEmpty(UsersFirebase.Foto))
            MainThread.BeginInvokeOnMainThread(() => foto.Source = UsersFirebase.Foto);
    }

    private void btnsubifoto_Clicked(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Saves the edited name into the signed-in user's record (Usuarios/{user id}); an empty name is not saved.
    /// </summary>
    private async void btnGuardar_Clicked(object sender, EventArgs e)
    {
        // The ?. with Trim makes both a null Text and an all-space entry count as empty, e.g. "
        // " becomes "" and shows the alert.
        if (string.IsNullOrEmpty(txtNombres.Text?.Trim()))
        {
            await DisplayAlert("Alerta", "Ingrese su nombre", "OK");
            return;
        }
        // Idkey is set to null on sign out, so a save after signing out returns here without
        // writing.
        if (Mpeliculas.Idkey == null) // sin sesión no hay registro que guardar
            return;
        await Toast.Make(toastGuardando).Show();
        // Only the Nombres child is written, with the trimmed text; the rest of the record is left
        // as it is.
        await CLogin.firebase.Child("Usuarios").Child(Mpeliculas.Idkey).Child("Nombres").PutAsync(txtNombres.Text.Trim());
        await Toast.Make(toasDatosActualizados).Show();
    }

    private void txtNombres_TextChanged(object sender, TextChangedEventArgs e)
    {

    }

    private void borrarHistorial_Clicked(object sender, EventArgs e)
    {

    }

    private async void pagar_Clicked(object sender, EventArgs e)
    {
        await Navigation.PushAsync(new PagosDonar());
    }

    private async void codigo_Clicked(object sender, EventArgs e)
    {
        await Navigation.PushAsync(new ActivationPage());
    }

    private async void pedir_Clicked(object sender, EventArgs e)
    {
        await Navigation.PushAsync(new RegistrarPedidos());
    }

    private void calificar_Clicked(object sender, EventArgs e)
    {

    }

    private void facebook_Clicked(object sender, EventArgs e)
    {

    }

    private void btnshare_Clicked(object sender, EventArgs e)
    {

    }

    private void grupo_Clicked(object sender, EventArgs e)
    {

    }

    private void salirapp_Clicked(object sender, EventArgs e)
    {
        // This closes the current Android activity and removes its task from the recents list.
        Platform.CurrentActivity.FinishAndRemoveTask();
    }

    /// <summary>
    /// Forgets the saved session and leaves the sign-in page as the only page.
    /// </summary>
    private void btnCerrarSesion_Clicked(object sender, EventArgs e)
    {
        // With the token and email gone, the next OnAppearing finds no email and loads nothing.
        Preferences.Remove("MyFirebaseRefreshToken");
        Preferences.Remove("Email");
        Mpeliculas.Idkey = null;
        // Replacing MainPage discards the whole navigation stack, so Back cannot return to this
        // profile.
        Application.Current.MainPage = new NavigationPage(new PaginaLogin());
    }

	// construccion de la pantalla
	private void InitializeComponent()
	{
		var morado = Color.FromArgb("#3B0156");
		var moradoOscuro = Color.FromArgb("#180227");
		var fondoBoton = Color.FromArgb("#171721");

		NavigationPage.SetHasNavigationBar(this, false);
		Title = "MiPerfil";

		// cabecera con foto y datos del usuario
		foto = new Image
		{
			Aspect = Aspect.AspectFill,
			Source = ImageSource.FromUri(new Uri("https://imagenes.example/usuario.png")),
			Margin = new Thickness(0)
		};

		btnsubifoto = new Button
		{
			Text = "Avatar",
			FontFamily = "rim",
			BackgroundColor = fondoBoton,
			FontSize = 12,
			Opacity = 0.7,
			Padding = new Thickness(0),
			Margin = new Thickness(10, 5, 10, 0),
			WidthRequest = 60,
			HeightRequest = 30,
			HorizontalOptions = LayoutOptions.Center,
			CornerRadius = 5,
			BorderColor = Colors.OrangeRed,
			BorderWidth = 1,
			TextColor = Colors.White
		};
		btnsubifoto.Clicked += btnsubifoto_Clicked;

		btnGuardar = new Button
		{
			Text = "Guardar",
			TextTransform = TextTransform.None,
			FontAttributes = FontAttributes.Bold,
			BackgroundColor = fondoBoton,
			BorderColor = Colors.OrangeRed,
			Margin = new Thickness(5, 5, 10, 0),
			Opacity = 0.7,
			Padding = new Thickness(0),
			BorderWidth = 1,
			FontSize = 12,
			WidthRequest = 80,
			HeightRequest = 30,
			CornerRadius = 5
		};
		btnGuardar.Clicked += btnGuardar_Clicked;

		txtNombres = new Entry
		{
			TextColor = Colors.White,
			FontFamily = "rim",
			FontAttributes = FontAttributes.Bold,
			TextTransform = TextTransform.Uppercase,
			Placeholder = "Nombres",
			PlaceholderColor = Colors.WhiteSmoke
		};
		txtNombres.TextChanged += txtNombres_TextChanged;

		txtcorreo = new Entry
		{
			TextColor = Colors.White,
			FontFamily = "rim",
			TranslationY = -15,
			FontAttributes = FontAttributes.Bold,
			Placeholder = "Correo",
			PlaceholderColor = Colors.WhiteSmoke,
			IsEnabled = false
		};

		var cabecera = new Grid
		{
			Children =
			{
				new Image
				{
					Aspect = Aspect.AspectFill,
					Opacity = 0.5,
					Source = ImageSource.FromUri(new Uri("https://cdn.vectorstock.com/i/1000x1000/36/50/cinema-background-or-banner-highly-realistic-vector-22363650.webp")),
					Margin = new Thickness(0)
				},
				new RoundRectangle
				{
					Opacity = 5,
					TranslationY = 5,
					HeightRequest = 500,
					VerticalOptions = LayoutOptions.End,
					Fill = new LinearGradientBrush
					{
						EndPoint = new Point(0, 1),
						GradientStops = new GradientStopCollection
						{
							new GradientStop(Colors.Transparent, 0.3f),
							new GradientStop(morado, 0.9f)
						}
					}
				},
				new Border
				{
					HorizontalOptions = LayoutOptions.End,
					VerticalOptions = LayoutOptions.Center,
					StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(75) },
					Margin = new Thickness(0, 0, 10, 0),
					StrokeThickness = 4,
					Stroke = Brush.OrangeRed,
					HeightRequest = 80,
					WidthRequest = 80,
					Content = foto
				},
				new StackLayout
				{
					Orientation = StackOrientation.Horizontal,
					HeightRequest = 60,
					VerticalOptions = LayoutOptions.Start,
					Children = { btnsubifoto, btnGuardar }
				},
				new StackLayout
				{
					HorizontalOptions = LayoutOptions.Start,
					VerticalOptions = LayoutOptions.Center,
					Margin = new Thickness(10, 0, 0, 0),
					Children = { txtNombres, txtcorreo }
				}
			}
		};

		// historial
		borrarHistorial = new ImageButton
		{
			Source = ImageSource.FromUri(new Uri("https://imagenes.example/borrar.png")),
			HorizontalOptions = LayoutOptions.EndAndExpand,
			HeightRequest = 40,
			WidthRequest = 40,
			CornerRadius = 18,
			Padding = new Thickness(8),
			BackgroundColor = Colors.Transparent,
			Margin = new Thickness(0, 0, 5, 0),
			Opacity = 0.7
		};
		borrarHistorial.Clicked += borrarHistorial_Clicked;

		historial = new CollectionView
		{
			Margin = new Thickness(0),
			ItemsLayout = new LinearItemsLayout(ItemsLayoutOrientation.Horizontal) { ItemSpacing = 3 }
		};

		var tarjetaHistorial = new Border
		{
			Margin = new Thickness(5, 20, 5, 0),
			BackgroundColor = Colors.Transparent,
			StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(10) },
			Stroke = new SolidColorBrush(moradoOscuro),
			StrokeThickness = 1,
			HeightRequest = 150,
			Content = new StackLayout
			{
				Children =
				{
					new StackLayout
					{
						Orientation = StackOrientation.Horizontal,
						Children =
						{
							new Label
							{
								Text = "Historial",
								VerticalOptions = LayoutOptions.Center,
								TextColor = Colors.White,
								FontSize = 15,
								FontFamily = "rim",
								Margin = new Thickness(10)
							},
							borrarHistorial
						}
					},
					historial
				}
			}
		};

		// opciones
		pagar = CrearBotonIr();
		pagar.Clicked += pagar_Clicked;
		codigo = CrearBotonIr();
		codigo.Clicked += codigo_Clicked;
		descarga = CrearBotonIr();
		pedir = CrearBotonIr();
		pedir.Clicked += pedir_Clicked;
		calificar = CrearBotonIr();
		calificar.Clicked += calificar_Clicked;
		facebook = CrearBotonIr();
		facebook.Clicked += facebook_Clicked;
		btnshare = CrearBotonIr();
		btnshare.Clicked += btnshare_Clicked;
		grupo = CrearBotonIr();
		grupo.Clicked += grupo_Clicked;
		salirapp = CrearBotonIr();
		salirapp.Clicked += salirapp_Clicked;
		btnCerrarSesion = CrearBotonIr();
		btnCerrarSesion.Clicked += btnCerrarSesion_Clicked;

		var margenOpcion = new Thickness(10, 20, 10, 0);

		var opciones = new StackLayout
		{
			Margin = new Thickness(10, 0, 10, 0),
			Orientation = StackOrientation.Vertical,
			Children =
			{
				tarjetaHistorial,
				CrearOpcion("https://imagenes.example/hucha.png", 30, "Pueden Donar", pagar, margenOpcion),
				CrearOpcion("https://imagenes.example/hucha.png", 30, "Activar Codigo", codigo, margenOpcion),
				CrearOpcion("https://imagenes.example/movies.png", 30, "Descargas", descarga, margenOpcion),
				CrearOpcion("https://imagenes.example/movies.png", 30, "Pide tu película", pedir, margenOpcion),
				CrearOpcion("https://imagenes.example/calificacion-de-estrellas.png", 30, "Calificar App", calificar, margenOpcion),
				CrearOpcion("https://imagenes.example/facebook.png", 30, "Pagina Facebook", facebook, margenOpcion),
				CrearOpcion("https://imagenes.example/participacion.png", 25, "Compartir App", btnshare, margenOpcion),
				CrearOpcion("https://imagenes.example/whatsapp.png", 25, "Grupo Oficial", grupo, margenOpcion),
				CrearOpcion("https://imagenes.example/cerrar-sesion.png", 25, "Salir de la App", salirapp, margenOpcion),
				CrearOpcion("https://imagenes.example/cerrar-sesion-1.png", 25, "Cerrar Sesión", btnCerrarSesion, new Thickness(10, 20, 10, 80))
			}
		};
		Grid.SetRow(opciones, 1);

		var contenido = new Grid
		{
			BackgroundColor = morado,
			Background = new LinearGradientBrush
			{
				GradientStops = new GradientStopCollection
				{
					new GradientStop(morado, 0.3f),
					new GradientStop(moradoOscuro, 0.5f)
				}
			},
			RowDefinitions =
			{
				new RowDefinition(new GridLength(200)),
				new RowDefinition(GridLength.Star)
			},
			Children = { cabecera, opciones }
		};

		Content = new ScrollView { Content = contenido };
	}

	/// <summary>
	/// Each option needs its own arrow button, because a view can be placed in only one layout.
	/// </summary>
	private static ImageButton CrearBotonIr()
	{
		return new ImageButton
		{
			Source = ImageSource.FromUri(new Uri("https://imagenes.example/ir.png")),
			HeightRequest = 15,
			HorizontalOptions = LayoutOptions.EndAndExpand,
			Margin = new Thickness(0, 0, 20, 0)
		};
	}

	/// <summary>
	/// Only the passed button reacts to taps; the icon and the label in the same row are not wired
	/// to anything.
	/// </summary>
	private static Border CrearOpcion(string icono, double altoIcono, string texto, ImageButton boton, Thickness margen)
	{
		return new Border
		{
			Margin = margen,
			BackgroundColor = Colors.Transparent,
			StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(10) },
			Stroke = new SolidColorBrush(Color.FromArgb("#3B0156")),
			StrokeThickness = 1,
			HeightRequest = 80,
			Content = new StackLayout
			{
				Orientation = StackOrientation.Horizontal,
				Children =
				{
					new Image
					{
						// new Uri throws UriFormatException for a relative or malformed string, so
						// every icon must be an absolute address.
						Source = ImageSource.FromUri(new Uri(icono)),
						HeightRequest = altoIcono,
						Margin = new Thickness(10, 0, 0, 0)
					},
					new Label
					{
						Text = texto,
						VerticalOptions = LayoutOptions.Center,
						TextColor = Colors.White,
						FontSize = 15,
						FontFamily = "rim",
						Margin = new Thickness(10)
					},
					boton
				}
			}
		};
	}
}
