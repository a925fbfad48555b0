/*
 * Gathers series from six DatoSeries queries into one shared observable collection and exposes a
 * deduplicated copy of it for binding. The constructor first links collection changes to
 * ListViewSource notifications, then starts every loader without awaiting it. Each loader awaits
 * its query and appends the results item by item, so the bound list refreshes as each batch
 * arrives.
 */
using FenreLor.Datos;
using FenreLor.Modelo;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace FenreLor.VistaModelo
{
    public class BuscarSeries : BaseViewModel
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
        DatoSeries ddatos = new DatoSeries();
        public ObservableCollection<Mpeliculas> IngredientsCollection = new ObservableCollection<Mpeliculas>();
        /// <summary>
        /// Rebuilt on every read. LINQ Distinct with PeliculaComparar keeps the first of any items
        /// the comparer treats as equal and preserves arrival order, and each read returns a new
        /// List.
        /// </summary>
        public List<Mpeliculas> ListViewSource => IngredientsCollection.Distinct(new Converter.PeliculaComparar()).ToList();
        public bool IsRefreshing => false;

        public BuscarSeries()
        {
            // Subscribed before any loader starts, so every Add raises a ListViewSource change,
            // including adds from queries that finish before the constructor returns.
            IngredientsCollection.CollectionChanged += (s, e) => OnPropertyChanged(nameof(ListViewSource));
            // The loaders are started in this order but not awaited. Their batches land in
            // whatever order the queries complete, and exceptions they throw are not observed
            // here.
            SeriEstreno();
            SeriAccion();
            SeriCrimen();
            Ciencia();  
            SeriDrama();
            SerRealityy();
        }

        private async Task SeriEstreno()
        {
            var it = await ddatos.Serieestreno();
            foreach (var person in it)
            {
                IngredientsCollection.Add(person);
            }
        }

        private async Task SeriAccion()
        {
            var it = await ddatos.Serieaccion();
            foreach (var person in it)
            {
                IngredientsCollection.Add(person);
            }
        }

        private async Task SeriCrimen()
        {
            var it = await ddatos.Seriecrimen();
            foreach (var person in it)
            {
                IngredientsCollection.Add(person);
            }
        }

        private async Task SeriDrama()
        {
            var it = await ddatos.Seriedrama();
            foreach (var person in it)
            {
                IngredientsCollection.Add(person);
            }
        }

        private async Task SerRealityy()
        {
            var it = await ddatos.Seriereality();
            foreach (var person in it)
            {
                IngredientsCollection.Add(person);
            }
        }

        private async Task Ciencia()
        {
            var it = await ddatos.Serieciencia();
            foreach (var person in it)
            {
                IngredientsCollection.Add(person);
            }
        }
    }
}
