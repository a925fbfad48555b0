/*
 * Builds the series browsing page in code: a featured carousel with an overlaid header, six
 * horizontal category rows, and a bottom menu, all bound by property name to a VMlistaseries
 * context. The constructor builds the view tree first, then sets the binding context, then hooks
 * each row's selection to open a DetalleSeries page for the chosen item. Carousel items open the
 * same page through a tap recognizer of their own. Every item card comes from CrearTarjeta.
 */
using Microsoft.Maui.Controls.Shapes;
using FenreLor.Modelo;
using FenreLor.VistaModelo;

namespace FenreLor.Vistas.ListaSeries;

public partial class ListaSeries : ContentPage
{
    private CarouselView Carousel;
    private Image foto;
    private IndicatorView CardView;
    private CollectionView estreno, crimen, accion, drama, reality, cienciaFiccion;

    public ListaSeries()
    {
        // This must run before the loop, because it creates the six CollectionView fields; before
        // it they are null and the loop would throw.
        InitializeComponent();
        BindingContext = new VMlistaseries(Navigation);
        foreach (var lista in new[] { estreno, crimen, accion, drama, reality, cienciaFiccion })
        {
            // With single selection, CurrentSelection holds at most one item, so the handler reads
            // only the first.
            lista.SelectionMode = SelectionMode.Single;
            lista.SelectionChanged += Serie_SelectionChanged;
        }
    }

    /// <summary>
    /// A tap on a row item selects it: open that series and clear the selection, so the same item
    /// opens again after coming back.
    /// </summary>
    private async void Serie_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // Clearing SelectedItem below raises this event again with an empty selection; this return
        // ends that second call without navigating.
        if (e.CurrentSelection.FirstOrDefault() is not Mpeliculas serie)
            return;
        ((CollectionView)sender).SelectedItem = null;
        await Navigation.PushAsync(new DetalleSeries(serie));
    }

    /// <summary>
    /// Each section goes into its own row of contenido: the carousel in row 0, indicators in row 1,
    /// and category rows 2 to 7 at 300 units each.
    /// </summary>
    private void InitializeComponent()
    {
        NavigationPage.SetHasNavigationBar(this, false);
        Title = "ListaSeries";

        Carousel = new CarouselView();
        foto = new Image();
        CardView = new IndicatorView();
        estreno = new CollectionView();
        crimen = new CollectionView();
        accion = new CollectionView();
        drama = new CollectionView();
        reality = new CollectionView();
        cienciaFiccion = new CollectionView();

        var raiz = new Grid
        {
            RowDefinitions = new RowDefinitionCollection(
                new RowDefinition(new GridLength(0)),
                new RowDefinition(GridLength.Star),
                new RowDefinition(new GridLength(60))),
            BackgroundColor = Color.FromArgb("#180227")
        };

        var contenido = new Grid
        {
            RowDefinitions = new RowDefinitionCollection(
                new RowDefinition(new GridLength(550)),
                new RowDefinition(new GridLength(10)),
                new RowDefinition(new GridLength(300)),
                new RowDefinition(new GridLength(300)),
                new RowDefinition(new GridLength(300)),
                new RowDefinition(new GridLength(300)),
                new RowDefinition(new GridLength(300)),
                new RowDefinition(new GridLength(300)),
                new RowDefinition(new GridLength(50)))
        };

        // Carrusel destacado con su encabezado superpuesto
        var destacados = new Grid();
        Grid.SetRow(destacados, 0);

        Carousel.SetBinding(ItemsView.ItemsSourceProperty, "ListaSlider");
        Carousel.IndicatorView = CardView;
        Carousel.ItemTemplate = new DataTemplate(PlantillaSlider);
        destacados.Children.Add(Carousel);

        var encabezado = new StackLayout
        {
            BackgroundColor = Colors.Transparent,
            Orientation = StackOrientation.Horizontal,
            VerticalOptions = LayoutOptions.Start,
            TranslationY = -10,
            Background = new LinearGradientBrush
            {
                EndPoint = new Point(0, 1),
                GradientStops =
                {
                    new GradientStop(Color.FromArgb("#410A5C"), 0.4f),
                    new GradientStop(Colors.Transparent, 1f)
                }
            }
        };

        encabezado.Children.Add(new Image
        {
            Source = "https://img.example/logo.png",
            HeightRequest = 50,
            Margin = new Thickness(10, 0)
        });

        var titulo = new StackLayout
        {
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            VerticalOptions = LayoutOptions.Center
        };
        titulo.Children.Add(new Label
        {
            Text = "SERIES",
            TextColor = Colors.White,
            CharacterSpacing = 0,
            FontFamily = "rim",
            FontSize = 18
        });
        encabezado.Children.Add(titulo);

        var buscar = new ImageButton
        {
            Source = "https://img.example/buscar-2.png",
            BackgroundColor = Colors.Transparent,
            CornerRadius = 17,
            Padding = new Thickness(8),
            Opacity = 0.7,
            HeightRequest = 40,
            WidthRequest = 40,
            Margin = new Thickness(10, 0)
        };
        buscar.SetBinding(ImageButton.CommandProperty, "IrBuscarcommand");
        encabezado.Children.Add(buscar);

        foto.Source = "https://img.example/usuario.png";
        foto.Aspect = Aspect.AspectFill;
        var tocarFoto = new TapGestureRecognizer();
        tocarFoto.SetBinding(TapGestureRecognizer.CommandProperty, "CrearCuentaokcommand");
        foto.GestureRecognizers.Add(tocarFoto);

        var marcoFoto = new Border
        {
            HorizontalOptions = LayoutOptions.Center,
            StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(25) },
            BackgroundColor = Color.FromArgb("#3B0156"),
            StrokeThickness = 0,
            HeightRequest = 40,
            WidthRequest = 40,
            Margin = new Thickness(5, 30, 10, 30),
            Padding = new Thickness(0),
            VerticalOptions = LayoutOptions.Center,
            Content = foto
        };
        encabezado.Children.Add(marcoFoto);

        destacados.Children.Add(encabezado);
        contenido.Children.Add(destacados);

        Grid.SetRow(CardView, 1);
        CardView.IndicatorColor = Colors.LightGray;
        CardView.SelectedIndicatorColor = Color.FromArgb("#E94C1B");
        CardView.VerticalOptions = LayoutOptions.End;
        CardView.HorizontalOptions = LayoutOptions.Center;
        contenido.Children.Add(CardView);

        // Filas por categoria
        contenido.Children.Add(CrearSeccion(2, new Thickness(10, 10), "Estrenos", false, estreno, "ListaEstrenos", PlantillaEstrenos));
        contenido.Children.Add(CrearSeccion(3, new Thickness(10, 15, 5, 0), "Crimen", true, crimen, "ListaCrimen", PlantillaCrimen));
        contenido.Children.Add(CrearSeccion(4, new Thickness(10, 15, 5, 0), "Acción", true, accion, "ListaAccion", PlantillaAccion));
        contenido.Children.Add(CrearSeccion(5, new Thickness(10, 0), "Drama", true, drama, "ListaDrama", PlantillaDrama));
        contenido.Children.Add(CrearSeccion(6, new Thickness(10, 0), "Reality", true, reality, "ListaReality", PlantillaReality));
        contenido.Children.Add(CrearSeccion(7, new Thickness(10, 0), "Ciencia Ficción", true, cienciaFiccion, "ListaCiencia", PlantillaCiencia));

        var desplazamiento = new ScrollView { Content = contenido };
        Grid.SetRow(desplazamiento, 1);
        raiz.Children.Add(desplazamiento);

        // Barra de navegacion inferior
        var barra = new Grid
        {
            HeightRequest = 170,
            BackgroundColor = Colors.Navy,
            Background = new LinearGradientBrush
            {
                EndPoint = new Point(0, 1),
                GradientStops =
                {
                    new GradientStop(Colors.Transparent, 0f),
                    new GradientStop(Color.FromArgb("#180227"), 0.2f)
                }
            }
        };
        Grid.SetRow(barra, 3);

        var marcoMenu = new Border
        {
            BackgroundColor = Color.FromArgb("#161824"),
            Margin = new Thickness(10, 0, 10, 0),
            HeightRequest = 75,
            TranslationY = -20,
            StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(10) },
            StrokeThickness = 2,
            Stroke = new LinearGradientBrush
            {
                EndPoint = new Point(0, 1),
                GradientStops =
                {
                    new GradientStop(Colors.Transparent, 0.75f),
                    new GradientStop(Color.FromArgb("#410A5C"), 1f)
                }
            },
            Background = new LinearGradientBrush
            {
                StartPoint = new Point(0, 0),
                EndPoint = new Point(0, 1),
                GradientStops =
                {
                    new GradientStop(Color.FromArgb("#3B0156"), 0.1f),
                    new GradientStop(Color.FromArgb("#180227"), 1f)
                }
            }
        };

        var menu = new Grid
        {
            BackgroundColor = Colors.Transparent,
            VerticalOptions = LayoutOptions.Start,
            Margin = new Thickness(0, 17, 0, 0),
            ColumnDefinitions = new ColumnDefinitionCollection(
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(GridLength.Star))
        };

        menu.Children.Add(CrearBotonMenu(0, 0.5, "https://img.example/casa.png", "IrinicioCommand", "Películas", true));
        menu.Children.Add(CrearBotonMenu(1, 1, "https://img.example/television.png", "IrlistaSeriescommand", "Series", false));
        menu.Children.Add(CrearBotonMenu(2, 0.5, "https://img.example/buscar.png", "IrBuscarcommand", "Buscar", false));
        menu.Children.Add(CrearBotonMenu(3, 0.5, "https://img.example/boton-de-play.png", "IrListaFavoritoscommand", "Favoritos", false));
        menu.Children.Add(CrearBotonMenu(4, 0.5, "https://img.example/usuario-de-perfil.png", "IrPerfilcommand", "Perfil", false));

        marcoMenu.Content = menu;
        barra.Children.Add(marcoMenu);
        raiz.Children.Add(barra);

        Content = raiz;
    }

    /// <summary>
    /// Places a titled row at grid row fila and binds the list's items to the view model property
    /// named by origen, laid out horizontally with 10 units between items.
    /// </summary>
    private static StackLayout CrearSeccion(int fila, Thickness margen, string titulo, bool tituloCentrado, CollectionView lista, string origen, Func<object> plantilla)
    {
        var seccion = new StackLayout { Margin = margen };
        Grid.SetRow(seccion, fila);

        var etiqueta = new Label
        {
            Text = titulo,
            FontFamily = "rim",
            TextColor = Color.FromArgb("#E8E8E8"),
            FontAttributes = FontAttributes.Bold,
            FontSize = 18
        };
        // Only the Estrenos call passes false, so its label keeps default alignment.
        if (tituloCentrado)
        {
            etiqueta.VerticalOptions = LayoutOptions.Center;
        }

        var cabecera = new StackLayout { Orientation = StackOrientation.Horizontal };
        cabecera.Children.Add(etiqueta);
        seccion.Children.Add(cabecera);

        lista.SetBinding(ItemsView.ItemsSourceProperty, origen);
        lista.Margin = new Thickness(0);
        lista.ItemsLayout = new LinearItemsLayout(ItemsLayoutOrientation.Horizontal) { ItemSpacing = 10 };
        lista.ItemTemplate = new DataTemplate(plantilla);
        seccion.Children.Add(lista);

        return seccion;
    }

    /// <summary>
    /// Builds one menu entry for grid column 0 to 4. Series is the only entry given opacity 1; the
    /// others get 0.5.
    /// </summary>
    private static VerticalStackLayout CrearBotonMenu(int columna, double opacidad, string imagen, string comando, string texto, bool imagenCentrada)
    {
        var opcion = new VerticalStackLayout { Opacity = opacidad };
        Grid.SetColumn(opcion, columna);

        var boton = new ImageButton
        {
            Source = imagen,
            HeightRequest = 25
        };
        if (imagenCentrada)
        {
            boton.VerticalOptions = LayoutOptions.Center;
        }
        boton.SetBinding(ImageButton.CommandProperty, comando);
        opcion.Children.Add(boton);

        opcion.Children.Add(new Label
        {
            Text = texto,
            TextColor = Colors.White,
            FontFamily = "rim",
            HorizontalTextAlignment = TextAlignment.Center,
            FontSize = 10,
            Margin = new Thickness(0, 5, 0, 0)
        });

        return opcion;
    }

    /// <summary>
    /// All six row templates give the same 250 by 150 card bound to Poster.
    /// </summary>
    private object PlantillaEstrenos() => CrearTarjeta("Poster", 250, 150);
    private object PlantillaCrimen() => CrearTarjeta("Poster", 250, 150);
    private object PlantillaAccion() => CrearTarjeta("Poster", 250, 150);
    private object PlantillaDrama() => CrearTarjeta("Poster", 250, 150);
    private object PlantillaReality() => CrearTarjeta("Poster", 250, 150);
    private object PlantillaCiencia() => CrearTarjeta("Poster", 250, 150);

    /// <summary>
    /// The carousel does not select, so its item opens the series on a tap of its own.
    /// </summary>
    private object PlantillaSlider()
    {
        var tarjeta = CrearTarjeta("Slider", 500, 400);
        var tocar = new TapGestureRecognizer();
        // BindingContext is read when the tap happens, after the template has been bound to its
        // item, so the cast yields the tapped series.
        tocar.Command = new Command(async () => await Navigation.PushAsync(new DetalleSeries((Mpeliculas)tarjeta.BindingContext)));
        tarjeta.GestureRecognizers.Add(tocar);
        return tarjeta;
    }

    /// <summary>
    /// One item: the image named by imagen and the series name.
    /// </summary>
    private static View CrearTarjeta(string imagen, double alto, double ancho)
    {
        // The parameters are height and then width, so the slider card is 500 high and 400 wide.
        // The label gets the same width, so a long name is cut at its end.
        var poster = new Image { Aspect = Aspect.AspectFill, HeightRequest = alto, WidthRequest = ancho };
        poster.SetBinding(Image.SourceProperty, imagen);
        var nombre = new Label { TextColor = Colors.White, FontFamily = "rim", FontSize = 12, WidthRequest = ancho, LineBreakMode = LineBreakMode.TailTruncation };
        nombre.SetBinding(Label.TextProperty, "Nombre");
        return new VerticalStackLayout { Children = { poster, nombre } };
    }
}
