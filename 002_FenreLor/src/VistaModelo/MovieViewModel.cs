/*
 * Declares a view model deriving from BaseViewModel with no members.
 */
namespace FenreLor.VistaModelo
{
    public class MovieViewModel : BaseViewModel
    {
    }
}
