/*
 * The constructor starts Cargar without waiting, so the page appears at once and its lists fill in
 * as each read ends. The order is the five seasons one after another, then the suggested series,
 * then the favourite flag. Every property goes through SetValue so the bindings refresh.
 * ServicioFavoritos is asked both at load and after each toggle, which keeps EsFavorita matching
 * the stored state.
 */
using System.Windows.Input;
using FenreLor.Conexion;
using FenreLor.Datos;
using FenreLor.Modelo;
using FenreLor.Models;
using FenreLor.Servicios;

namespace FenreLor.VistaModelo
{
    /// <summary>
    /// View model of the film detail and the series detail: the title, its favourite state, "Ver más", and for a
    /// series the episodes of seasons 1 to 5 (Cseries "Capitulos/{ID}/Temporada{n}") and the suggested series.
    /// </summary>
    public class VMdetalle : BaseViewModel
    {
        private bool _esFavorita;
        /// <summary>
        /// The value 3 is the collapsed height of the description; VerMasCommand switches between
        /// it and int.MaxValue.
        /// </summary>
        private int _maxLines = 3;
        private string _verMasTexto = "Ver más";
        private List<listCapitulos> _listacapitulos, _listacapitulosDos, _listacapitulosTres, _listacapitulosCuatro, _listacapitulosCinco;
        private List<Mpeliculas> _listseries;

        public VMdetalle(INavigation navigation, Mpeliculas parametros)
        {
            Navigation = navigation;
            ParametrosRecibe = parametros;
            // The task is discarded, so the constructor returns before any read finishes and every
            // list starts out null.
            _ = Cargar();
        }

        public Mpeliculas ParametrosRecibe { get; set; }

        public bool EsFavorita { get => _esFavorita; set => SetValue(ref _esFavorita, value); }
        public int MaxLines { get => _maxLines; set => SetValue(ref _maxLines, value); }
        public string VerMasTexto { get => _verMasTexto; set => SetValue(ref _verMasTexto, value); }
        public List<listCapitulos> Listacapitulos { get => _listacapitulos; set => SetValue(ref _listacapitulos, value); }
        public List<listCapitulos> ListacapitulosDos { get => _listacapitulosDos; set => SetValue(ref _listacapitulosDos, value); }
        public List<listCapitulos> ListacapitulosTres { get => _listacapitulosTres; set => SetValue(ref _listacapitulosTres, value); }
        public List<listCapitulos> ListacapitulosCuatro { get => _listacapitulosCuatro; set => SetValue(ref _listacapitulosCuatro, value); }
        public List<listCapitulos> ListacapitulosCinco { get => _listacapitulosCinco; set => SetValue(ref _listacapitulosCinco, value); }
        /// <summary>Suggested series: the carousel series other than this one.</summary>
        public List<Mpeliculas> Listseries { get => _listseries; set => SetValue(ref _listseries, value); }

        async Task Cargar()
        {
            Listacapitulos = await LeerCapitulos(1);
            ListacapitulosDos = await LeerCapitulos(2);
            ListacapitulosTres = await LeerCapitulos(3);
            ListacapitulosCuatro = await LeerCapitulos(4);
            ListacapitulosCinco = await LeerCapitulos(5);
            // Filtering by ID keeps the open series out of its own suggestions. For example, with
            // carousel series A, B and C and this page showing B, the row shows A and C.
            Listseries = (await new DatoSeries().Seriecard()).Where(s => s.ID != ParametrosRecibe.ID).ToList();
            EsFavorita = await new ServicioFavoritos().EsFavorito(ParametrosRecibe.ID);
        }

        async Task<List<listCapitulos>> LeerCapitulos(int temporada)
        {
            // Season n is read from Capitulos/{ID}/Temporada{n}; for example, season 2 of ID x
            // comes from Capitulos/x/Temporada2.
            var capitulos = await Cseries.firebase.Child("Capitulos").Child(ParametrosRecibe.ID).Child("Temporada" + temporada).OnceAsync<listCapitulos>();
            // Sorting by Number makes the episode order independent of the order in which the
            // database returns the children.
            return capitulos.Select(c => c.Object).OrderBy(c => c.Number).ToList();
        }

        /// <summary>Adds the title to the signed-in user's favourites, or removes it when it is there.</summary>
        public ICommand GuardarFavoritocommand => new Command(async () =>
        {
            var servicio = new ServicioFavoritos();
            // This reads the stored state instead of trusting EsFavorita, which may still be false
            // while Cargar is running. The read after the change sets the flag to what was
            // actually saved.
            bool estaba = await servicio.EsFavorito(ParametrosRecibe.ID);
            if (estaba)
                await servicio.EliminarFavorito(ParametrosRecibe.ID);
            else
                await servicio.GuardarFavorito(ParametrosRecibe.ID, ParametrosRecibe.Nombre, ParametrosRecibe.Poster, ParametrosRecibe.Slider);
            EsFavorita = await servicio.EsFavorito(ParametrosRecibe.ID);
        });

        /// <summary>
        /// The same Mpeliculas is passed on, so VideoPlay binds to the title shown here.
        /// </summary>
        public ICommand verPeliculaCommand => new Command(async () => await Navigation.PushAsync(new FenreLor.Repro.VideoPlay(ParametrosRecibe)));

        /// <summary>Shows the whole description ("Ver menos") or its first three lines ("Ver más").</summary>
        public ICommand VerMasCommand => new Command(() =>
        {
            // A MaxLines of 3 counts as collapsed, so a tap expands to int.MaxValue; any other
            // value collapses back to 3.
            bool abrir = MaxLines == 3;
            MaxLines = abrir ? int.MaxValue : 3;
            VerMasTexto = abrir ? "Ver menos" : "Ver más";
        });

        public ICommand VolverCommand => new Command(async () => await Navigation.PopAsync());

        /// <summary>
        /// The shared text is the name followed by the Videos value, with the name also used as the
        /// title.
        /// </summary>
        public ICommand CompartirokCommand => new Command(async () => await Share.Default.RequestAsync(new ShareTextRequest(ParametrosRecibe.Nombre + " " + ParametrosRecibe.Videos, ParametrosRecibe.Nombre)));
    }
}
