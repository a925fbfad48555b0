/*
 * Checks an entered activation code with ActivationService. When the code is accepted, the page
 * marks it as used, saves an expiry date three months ahead under AdsDisabledUntil and confirms
 * with an alert. Otherwise it shows an error alert.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using FenreLor.ServiciosTmdb;
using System;

namespace FenreLor.Vistas
{
    public partial class ActivationPage : ContentPage
    {
        private readonly ActivationService _activationService = new ActivationService();

        public ActivationPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Marking the code as used waits until verification succeeds, so a rejected code is never
        /// marked.
        /// </summary>
        private async void activar_Clicked(object sender, EventArgs e)
        {
            string activationCode = ActivationCodeEntry.Text;

            if (await _activationService.VerifyActivationCodeAsync(activationCode))
            {
                await _activationService.MarkCodeAsUsedAsync(activationCode);

                // Calcula la fecha de vencimiento
                DateTime expirationTime = DateTime.Now.AddMonths(3);
                // AddMonths clamps to the last valid day of the target month, so a code used on 31
                // January expires on 30 April.
                Preferences.Set("AdsDisabledUntil", expirationTime); // Guarda la fecha de vencimiento

                await DisplayAlert("Éxito", "Los anuncios han sido desactivados por 3 meses.", "OK");

                // Verifica si faltan 2 dias o menos para el vencimiento
                if ((expirationTime - DateTime.Now).TotalDays <= 2)
                {
                    await DisplayAlert("Aviso", "El código vencerá en 2 dias.", "OK");
                }
            }
            else
            {
                await DisplayAlert("Error", "El código de activación no es válido o ya ha sido usado.", "OK");
            }
        }
    }
}
