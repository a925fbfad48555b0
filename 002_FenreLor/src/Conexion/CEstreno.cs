/*
 * Holds one static Firebase client that every caller shares through this class.
 */
using Firebase.Database;

namespace FenreLor.Conexion
{
    public class CEstreno
    {
        public static FirebaseClient firebase = new FirebaseClient("https://premieres-db.example/");
    }
    
}
