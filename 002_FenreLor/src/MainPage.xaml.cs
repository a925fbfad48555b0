/*
 * Counter page whose button label reports the click count to screen readers; it also holds static
 * fields that other pages use.
 */
namespace FenreLor
{
    public partial class MainPage : ContentPage
    {
        int count = 0;
        /// <summary>Flags and values the series detail page sets and reads.</summary>
        public static string Youitube;
        public static bool SkipUpdate, PubliToast, EntoDetaSeri;

        public MainPage()
        {
            InitializeComponent();
        }

        private void OnCounterClicked(object sender, EventArgs e)
        {
            count++;

            // The singular form is used only for 1, giving "Clicked 1 time" and then "Clicked 2
            // times".
            if (count == 1)
                CounterBtn.Text = $"Clicked {count} time";
            else
                CounterBtn.Text = $"Clicked {count} times";

            SemanticScreenReader.Announce(CounterBtn.Text);
        }
    }

}
