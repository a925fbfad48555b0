/*
 * Declares an internal class with no members, state or behavior.
 */
namespace FenreLor.VistaModelo
{
    internal class MediaStoreService
    {
    }
}
