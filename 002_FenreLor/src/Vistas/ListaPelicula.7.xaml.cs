namespace FenreLor.Vistas;

public partial class ListaPelicula : ContentPage
{
}
