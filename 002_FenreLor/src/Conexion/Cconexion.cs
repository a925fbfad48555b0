/*
 * Holds one static Firebase client that every caller shares through this class.
 */
using Firebase.Database;

namespace FenreLor.Conexion
{
    public class Cconexion
    {

        public static FirebaseClient firebase = new FirebaseClient("https://newmovies-db.example/");
    }

}
