/*
 * MAUI page code-behind that loads its XAML layout, then binds it to a view model.
 */
using Microsoft.Maui.Controls;
using FenreLor.VistaModelo;

namespace FenreLor.Vistas
{
    public partial class RegistrarPedidos : ContentPage
    {
        public RegistrarPedidos()
        {
            InitializeComponent();
            // The view model receives this page's Navigation object.
            BindingContext = new VMregistrarpedidos(Navigation);
        }
    }
}
