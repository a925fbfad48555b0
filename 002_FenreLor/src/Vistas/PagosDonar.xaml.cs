/*
 * Builds the page's XAML layout, and Volver_Clicked pops the page off the navigation stack.
 */
namespace FenreLor.Vistas;

public partial class PagosDonar : ContentPage
{
	public PagosDonar()
	{
		InitializeComponent();
	}

	private async void Volver_Clicked(object sender, EventArgs e)
	{
		await Navigation.PopAsync();
	}
}
