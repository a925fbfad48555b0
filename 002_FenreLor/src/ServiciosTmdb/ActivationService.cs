using FenreLor.Conexion;

namespace FenreLor.ServiciosTmdb
{
    /// <summary>
    /// Activation codes live under CodigosActivacion/{code} as { "Usado": false } until used.
    /// </summary>
    public class ActivationService
    {
        /// <summary>
        /// True only for a stored code whose Usado is false.
        /// </summary>
        public async Task<bool> VerifyActivationCodeAsync(string code)
        {
            if (string.IsNullOrWhiteSpace(code))
                return false;
            var usado = await CLogin.firebase.Child("CodigosActivacion").Child(code.Trim()).Child("Usado").OnceSingleAsync<bool?>();
            return usado == false;
        }

        public async Task MarkCodeAsUsedAsync(string code)
        {
            await CLogin.firebase.Child("CodigosActivacion").Child(code.Trim()).Child("Usado").PutAsync(true);
        }
    }
}
