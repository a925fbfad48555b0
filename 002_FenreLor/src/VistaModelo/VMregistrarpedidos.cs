/*
 * Keeps the two fields of the request form as bindable properties. Insertarcommand posts them as a
 * new child under Pedidos in the Cconexion database and then clears the form.
 */
using System.Windows.Input;
using FenreLor.Conexion;
using FenreLor.Modelo;

namespace FenreLor.VistaModelo
{
    /// <summary>
    /// Film requests: the name and poster typed on RegistrarPedidos, added under Pedidos.
    /// </summary>
    public class VMregistrarpedidos : BaseViewModel
    {
        private string _Txtnombre;
        private string _Txticono;

        public VMregistrarpedidos(INavigation navigation)
        {
            Navigation = navigation;
        }

        public string Txtnombre
        {
            get => _Txtnombre;
            set => SetValue(ref _Txtnombre, value);
        }

        public string Txticono
        {
            get => _Txticono;
            set => SetValue(ref _Txticono, value);
        }

        /// <summary>
        /// An empty name is not added.
        /// </summary>
        private async Task Insertar()
        {
            if (string.IsNullOrWhiteSpace(Txtnombre))
            {
                await Application.Current.Windows[0].Page.DisplayAlert("Alerta", "Ingrese el nombre", "OK");
                return;
            }
            // PostAsync adds a child under a generated key, so two requests with the same name are
            // both kept. The name is trimmed, while the poster is sent as typed and may be null.
            await Cconexion.firebase.Child("Pedidos").PostAsync(new Mpedidos { Nombre = Txtnombre.Trim(), Poster = Txticono });
            // Setting both values to null through SetValue clears the entries on screen for the
            // next request.
            Txtnombre = null;
            Txticono = null;
            await Application.Current.Windows[0].Page.DisplayAlert("Pedido", "Pedido registrado", "OK");
        }

        private async void Volver()
        {
            await Navigation.PopAsync();
        }

        public ICommand Insertarcommand => new Command(async () => await Insertar());
        /// <summary>
        /// VolverCommand and Volvercommand both run Volver, so either name can be bound.
        /// </summary>
        public ICommand VolverCommand => new Command(Volver);
        public ICommand Volvercommand => new Command(Volver);
    }
}
