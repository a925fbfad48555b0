// Stands in for Android (Mono.Android): the base class the Android build generates for Resource.Designer.cs.
namespace _Microsoft.Android.Resource.Designer
{
    public class ResourceConstant
    {
    }
}
