/*
 * Backs a detail screen for one TMDB item. It keeps the received item and loads popular TV titles
 * from TMDB in Spanish as suggestions. A command toggles the synopsis between three lines and no
 * limit, and another pushes a new detail page for a chosen suggestion.
 */
using Microsoft.Maui.Controls;
using FenreLor.Modelo;
using FenreLor.ServiciosTmdb;
using FenreLor.Vistas;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;

namespace FenreLor.VistaModelo
{
    public class DetalleTmdb : BaseViewModel
    {
        private int _maxLines;
        private string _verMasTexto;
        private bool _isExpanded;
        private ObservableCollection<MoviesTmdb> _sugerencia;

        public MoviesTmdb ParametrosRecibe { get; set; }
        
        public DetalleTmdb(INavigation navigation, MoviesTmdb parametrosTrae)
        {
            Navigation = navigation;
            ParametrosRecibe = parametrosTrae;
            // Not awaited. Sugerencia stays null until the request completes, and its setter then
            // notifies the view.
            PeliculasSimilares();

            MaxLines = 3;
            VerMasTexto = "Ver más";
            VerMasCommand = new Command(OnVerMasTapped);
            _isExpanded = false;
        }
        
        

        public int MaxLines
        {
            get => _maxLines;
            set
            {
                if (_maxLines != value)
                {
                    _maxLines = value;
                    OnPropertyChanged(nameof(MaxLines));
                }
            }
        }

        public string VerMasTexto
        {
            get => _verMasTexto;
            set
            {
                if (_verMasTexto != value)
                {
                    _verMasTexto = value;
                    OnPropertyChanged(nameof(VerMasTexto));
                }
            }
        }

        public ICommand VerMasCommand { get; }

        /// <summary>
        /// Example: on the first tap _isExpanded is false, so MaxLines becomes int.MaxValue and the
        /// text becomes "Ver menos". The flag then flips to true, so the next tap restores 3 lines.
        /// </summary>
        void OnVerMasTapped()
        {
            if (_isExpanded)
            {
                MaxLines = 3;
                VerMasTexto = "Ver más";
            }
            else
            {
                MaxLines = int.MaxValue;
                VerMasTexto = "Ver menos";
            }
            _isExpanded = !_isExpanded;
        }

        public ObservableCollection<MoviesTmdb> Sugerencia
        {
            get { return _sugerencia; }
            set
            {
                _sugerencia = value;
                OnPropertyChanged(nameof(Sugerencia));
            }
        }

        async Task IrPeliculaTmdb(MoviesTmdb parametros)
        {
            await Navigation.PushAsync(new DetalleTMDB(parametros));
        }
        public async Task PeliculasSimilares()
        {
            var client = new TmdbApiClient("YOUR_TMDB_API_KEY");

            // Configuramos la api para que nos de las series y con el idioma //

            var Leer = await client.GetAsync<MovieResult>("tv/popular", "es");

            // Replaces the whole collection instead of adding to it. The setter always raises the
            // change, even if the results are identical.
            Sugerencia = new ObservableCollection<MoviesTmdb>(Leer.Results);

        }

        public ICommand IrpeliculaTmdbCommand
        {
            // A new Command is built on each get. The CanExecute check rejects a null item, so
            // clearing a selection does not navigate.
            get { return new Command<MoviesTmdb>(async (p) => { await IrPeliculaTmdb(p); }, p => p != null); }
        }

    }
}
