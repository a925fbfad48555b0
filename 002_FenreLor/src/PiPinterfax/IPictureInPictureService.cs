/*
 * Declares an interface with one parameterless, void method for picture-in-picture activation.
 */
namespace FenreLor.PiPinterfax
{
    public interface IPictureInPictureService
    {
        void ActivarPictureInPicture();
    }
}
