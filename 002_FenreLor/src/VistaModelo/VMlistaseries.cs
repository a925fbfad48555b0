/*
 * View model of the series page. The constructor starts Cargar, which fills seven lists one after
 * another through a single DatoSeries. Each assignment raises a change, so its row appears as soon
 * as that read ends. The navigation commands push a newly built page each time they run.
 */
using System.Windows.Input;
using FenreLor.Datos;
using FenreLor.Modelo;
using FenreLor.Vistas;
using FenreLor.Vistas.ListaSeries;

namespace FenreLor.VistaModelo
{
    /// <summary>
    /// Series page (ListaSeries): the slider and six genre rows, each read once through its
    /// DatoSeries reader, and the commands of the header and the bottom bar.
    /// </summary>
    public class VMlistaseries : BaseViewModel
    {
        private List<Mpeliculas> _listaSlider, _listaEstrenos, _listaCrimen, _listaAccion, _listaDrama, _listaReality, _listaCiencia;

        public VMlistaseries(INavigation navigation)
        {
            Navigation = navigation;
            // Not awaited: each row appears when its own read finishes.
            Cargar();
        }

        public List<Mpeliculas> ListaSlider { get => _listaSlider; set => SetValue(ref _listaSlider, value); }
        public List<Mpeliculas> ListaEstrenos { get => _listaEstrenos; set => SetValue(ref _listaEstrenos, value); }
        public List<Mpeliculas> ListaCrimen { get => _listaCrimen; set => SetValue(ref _listaCrimen, value); }
        public List<Mpeliculas> ListaAccion { get => _listaAccion; set => SetValue(ref _listaAccion, value); }
        public List<Mpeliculas> ListaDrama { get => _listaDrama; set => SetValue(ref _listaDrama, value); }
        public List<Mpeliculas> ListaReality { get => _listaReality; set => SetValue(ref _listaReality, value); }
        public List<Mpeliculas> ListaCiencia { get => _listaCiencia; set => SetValue(ref _listaCiencia, value); }

        /// <summary>
        /// This is async void, so nothing awaits it. If one read throws, the lists after it are
        /// never assigned.
        /// </summary>
        private async void Cargar()
        {
            var datos = new DatoSeries();
            ListaSlider = await datos.Seriecard();
            ListaEstrenos = await datos.Serieestreno();
            ListaCrimen = await datos.Seriecrimen();
            ListaAccion = await datos.Serieaccion();
            ListaDrama = await datos.Seriedrama();
            ListaReality = await datos.Seriereality();
            ListaCiencia = await datos.Serieciencia();
        }

        /// <summary>
        /// Ir takes a factory rather than a page, so each run of the command builds and pushes a
        /// new instance instead of reusing one.
        /// </summary>
        private ICommand Ir(Func<Page> pagina) => new Command(async () => await Navigation.PushAsync(pagina()));

        public ICommand IrBuscarcommand => Ir(() => new BuscadorSeries());
        /// <summary>
        /// This opens MiPerfil, the same page as IrPerfilcommand.
        /// </summary>
        public ICommand CrearCuentaokcommand => Ir(() => new Vistas.Login.MiPerfil());
        /// <summary>
        /// Returns to the first page of the navigation stack instead of pushing a new start page.
        /// </summary>
        public ICommand IrinicioCommand => new Command(async () => await Navigation.PopToRootAsync());
        public ICommand IrlistaSeriescommand => Ir(() => new ListaSeries());
        public ICommand IrListaFavoritoscommand => Ir(() => new FavoritoPage());
        public ICommand IrPerfilcommand => Ir(() => new Vistas.Login.MiPerfil());
    }
}
