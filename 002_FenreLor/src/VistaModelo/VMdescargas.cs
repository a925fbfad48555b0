/*
 * Backs a downloads screen with a bindable list of movie models and a command that returns to the
 * previous page. The constructor stores the navigation that the back command later pops.
 */
using Controls.UserDialogs.Maui;
using System.Collections.ObjectModel;
using System.Windows.Input;
using FenreLor.Modelo;
using Microsoft.Maui.Graphics;

namespace FenreLor.VistaModelo
{
    public class VMdescargas : BaseViewModel
    {
        private ObservableCollection<FenreLor.Modelo.Mpeliculas> _listadescarga;
        public ObservableCollection<FenreLor.Modelo.Mpeliculas> Listadescarga
        {
            get => _listadescarga;
            // Replace the list through this setter so that BaseViewModel's SetValue sees the
            // change; writing the field directly skips it.
            set => SetValue(ref _listadescarga, value);
        }

        public VMdescargas(INavigation navigation) {

            this.Navigation = navigation;
        }
 
        string IDusuario;


        string idcapitulos;
       

        public static string Idusuario;

      
        private readonly IUserDialogs _usuarioalerta;

        private Microsoft.Maui.Graphics.Color botonColor;

        private bool esFavorita;

       
        private async void Volver()
        {
            await Navigation.PopAsync();
        }

        /// <summary>
        /// Each read builds a new Command wrapping Volver, which pops the stored navigation stack.
        /// </summary>
        public ICommand VolverCommand => new Microsoft.Maui.Controls.Command(Volver);

    }


}
