/*
 * Top-level navigation shell whose layout is defined in its XAML.
 */
namespace FenreLor
{
    public partial class AppShell : Shell
    {
        public AppShell()
        {
            InitializeComponent();
        }
    }
}
