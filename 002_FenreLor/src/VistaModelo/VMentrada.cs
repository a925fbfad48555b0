/*
 * Holds a movie list for a view, starting the load from Dcategorias as soon as the view model is
 * built. The list and a Texto string go through SetValue so bound controls are notified of
 * changes.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Microsoft.Maui.Controls;
using FenreLor.Datos;
using FenreLor.Modelo;
using FenreLor.Vistas;

namespace FenreLor.VistaModelo
{
    public class VMentrada : BaseViewModel
    {
        private List<Mpeliculas> _listamovies;
        private string _Texto;

        public VMentrada(INavigation navigation)
        {
            Navigation = navigation;

            // The load is started without being awaited, so Listamovie stays null until SliderPelicula
            // returns and the setter notifies the view.
            ListaMovies();
        }

        public string Texto
        {
            get => _Texto;
            set => SetValue(ref _Texto, value);
        }

        public List<Mpeliculas> Listamovie
        {
            get => _listamovies;
            set => SetValue(ref _listamovies, value);
        }

        public async Task ListaMovies()
        {
            // Assigning through the property rather than the field is what raises the change
            // notification once the awaited list arrives.
            Listamovie = await new Dcategorias().SliderPelicula();
        }

        public void ProcesoSimple()
        {
        }

        public ICommand ProcesoSimpcommand => new Command(ProcesoSimple);
    }
}
