using Firebase.Auth;
using Newtonsoft.Json;
using FenreLor.Conexion;
using FenreLor.Modelo;

namespace FenreLor.VistaModelo
{
    /// <summary>
    /// Creates accounts and signs in; both save the session the catalogue restores.
    /// </summary>
    public class VMcrearCuenta
    {
        private readonly FirebaseAuthProvider auth = new FirebaseAuthProvider(new FirebaseConfig("YOUR_FIREBASE_API_KEY"));

        /// <summary>
        /// Throws FirebaseAuthException for a wrong password or an unknown e-mail.
        /// </summary>
        public async Task<bool> ValidarCuenta(string email, string password)
        {
            GuardarSesion(await auth.SignInWithEmailAndPasswordAsync(email, password), email);
            return true;
        }

        /// <summary>
        /// Throws FirebaseAuthException (EmailExists) when the e-mail already has an account.
        /// </summary>
        public async Task CrearCuenta(string nombre, string email, string password)
        {
            var link = await auth.CreateUserWithEmailAndPasswordAsync(email, password, nombre);
            await CLogin.firebase.Child("Usuarios").Child(link.User.LocalId).PutAsync(new Musuarios { Nombres = nombre, Correo = email });
            GuardarSesion(link, email);
        }

        private static void GuardarSesion(FirebaseAuthLink link, string email)
        {
            Preferences.Set("MyFirebaseRefreshToken", JsonConvert.SerializeObject(link));
            Preferences.Set("Email", email);
        }
    }
}
