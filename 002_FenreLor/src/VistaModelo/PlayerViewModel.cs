/*
 * Declares a class with default internal access and no members.
 */
namespace FenreLor.VistaModelo
{
    class PlayerViewModel
    {
    }
}
