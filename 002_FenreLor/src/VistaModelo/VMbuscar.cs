/*
 * Merges movie lists from ten Ddatos queries and one DatoSagas query into one observable
 * collection, then exposes a deduplicated copy for binding. The constructor wires change
 * notification first, then fires off every loader without awaiting. Each loader appends its
 * results one at a time, so the bound list grows as each query returns, in completion order rather
 * than call order.
 */
using FenreLor.Datos;
using FenreLor.Modelo;
using System.Collections.ObjectModel;
using System.Threading.Tasks;


namespace FenreLor.VistaModelo
{
    public class VMbuscar : BaseViewModel
    {
        public string Nombre;
        public string NameTxt
        {
            get => Nombre; set { SetValue(ref Nombre, value); }
        }
        async void InsertMethod()
        {
            var p = new Mpeliculas();
            p.Nombre = Nombre;
            await Task.Delay(1000);
        }
        /// <summary>
        /// Shared by every loader except ListaSAGAS, which creates its own DatoSagas per call.
        /// </summary>
        Ddatos ddatos = new Ddatos();
        public ObservableCollection<Mpeliculas> IngredientsCollection2 = new ObservableCollection<Mpeliculas>();
        /// <summary>
        /// Items from different queries that PeliculaComparar treats as equal appear once, with the
        /// earliest-added copy kept. A fresh List is built on each read.
        /// </summary>
        public List<Mpeliculas> ListViewSource => IngredientsCollection2.Distinct(new Converter.PeliculaComparar()).ToList();
        /// <summary>
        /// Constant false, so a bound refresh indicator never shows.
        /// </summary>
        public bool IsRefreshing => false;
        public VMbuscar()
        {
            // Hooked before the loaders start, so no added item is missed by the view.
            IngredientsCollection2.CollectionChanged += (s, e) => OnPropertyChanged(nameof(ListViewSource));
            // None of these tasks is awaited, so their exceptions go unobserved and the
            // constructor returns before any data arrives.
            TestListViewBindingAsync();
            ListaSAGAS();
            Otaku();
            Estrenonew();
            Ciencia();
            Risas();
            Animes();
            Musica();
            Terror();
            WerterBelica();
            SugerenciaParaTi();
        }
        /// <summary>
        /// Loads the Peliculasaccion query into the shared collection.
        /// </summary>
        private async Task TestListViewBindingAsync()
        {
            var it = await ddatos.Peliculasaccion();
            // Adding one item at a time raises one CollectionChanged per item. For example, 20
            // results cause 20 ListViewSource notifications, each rebuilding the distinct list.
            foreach (var person in it)
            {
                IngredientsCollection2.Add(person);
            }
        }
        private async Task Otaku()
        {
            var it = await ddatos.Anime2();
            foreach (var person in it)
            {
                IngredientsCollection2.Add(person);
            }
        }
        private async Task Animes()
        {
            var it = await ddatos.Anime1();
            foreach (var person in it)
            {
                IngredientsCollection2.Add(person);
            }
        }
        private async Task Estrenonew()
        {
            var it = await ddatos.Estreno();
            foreach (var person in it)
            {
                IngredientsCollection2.Add(person);
            }
        }
        private async Task Ciencia()
        {
            var it = await ddatos.CienciaF();
            foreach (var person in it)
            {
                IngredientsCollection2.Add(person);
            }
        }
        private async Task Risas()
        {
            var it = await ddatos.ComediaR();
            foreach (var person in it)
            {
                IngredientsCollection2.Add(person);
            }
        }
        private async Task Musica()
        {
            var it = await ddatos.MusicaBaile();
            foreach (var person in it)
            {
                IngredientsCollection2.Add(person);
            }
        }
        private async Task Terror()
        {
            var it = await ddatos.TerrorSuspenso();
            foreach (var person in it)
            {
                IngredientsCollection2.Add(person);
            }
        }
        private async Task WerterBelica()
        {
            var it = await ddatos.Wester();
            foreach (var person in it)
            {
                IngredientsCollection2.Add(person);
            }
        }
        private async Task SugerenciaParaTi()
        {
            var it = await ddatos.SugerenciasPeli();
            foreach (var person in it)
            {
                IngredientsCollection2.Add(person);
            }
        }
        private async Task ListaSAGAS()
        {
            // A new DatoSagas instance is created for this call and not kept afterwards.
            var it = await new DatoSagas().Marvelcomic();
            foreach (var person in it)
            {
                IngredientsCollection2.Add(person);
            }
        }
    }
}
