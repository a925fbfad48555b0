#pragma warning disable 1591

namespace FenreLor {
    
    
    /// <summary>
    ///  Fake class for intellisense support. The actual implementation of this class lives in Resource.Designer.cs.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Android.Resource.Designer", "16.0.0.0")]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public partial class Resource : _Microsoft.Android.Resource.Designer.ResourceConstant {
    }
}
#pragma warning restore 1591
