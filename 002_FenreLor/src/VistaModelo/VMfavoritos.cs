/*
 * Backs a favourites screen whose list is not loaded on construction. A caller must await
 * CargarFavoritos, which fills ListaFavorito from ServicioFavoritos and notifies the view through
 * SetValue. Two commands navigate on the injected INavigation: one pops the current page, the
 * other pushes a DetallePelicula for the chosen movie.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Controls.UserDialogs.Maui;
using Firebase.Auth;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Newtonsoft.Json;
using FenreLor.Servicios;
using FenreLor.Modelo;
using FenreLor.Vistas;

namespace FenreLor.VistaModelo
{
    public class VMfavoritos : BaseViewModel
    {
        private List<Mpeliculas> _listafavorito;
        private string IDusuario;
        private string idcapitulos;
        private readonly IUserDialogs _usuarioalerta;
        public static string Idusuario;
        private Color botonColor;
        private bool esFavorita;

        public VMfavoritos(INavigation navigation)
        {
            Navigation = navigation;
        }

        public List<Mpeliculas> ListaFavorito
        {
            get => _listafavorito;
            set => SetValue(ref _listafavorito, value);
        }

        /// <summary>
        /// Reads the signed-in user's favourites.
        /// </summary>
        public async Task CargarFavoritos()
        {
            ListaFavorito = await new ServicioFavoritos().Favoritos();
        }

        /// <summary>
        /// Declared async void so it fits the Action that Command takes, which means callers cannot
        /// await it.
        /// </summary>
        private async void Volver()
        {
            await Navigation.PopAsync();
        }

        private async Task IrPelicula(Mpeliculas parametross)
        {

            await Navigation.PushAsync(new DetallePelicula(parametross));
        }

        public ICommand VolverCommand => new Command(Volver);

        /// <summary>
        /// The can-execute check stops the command from running with a null parameter.
        /// </summary>
        public ICommand IrpeliculaCommand => new Command<Mpeliculas>(async p => {await IrPelicula(p);}, p => p != null);
    }
}
