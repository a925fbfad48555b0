/*
 * Counts the child entries under two nodes of one database, using a client that each instance
 * creates in its constructor. Every call fetches the node again, so no count is cached.
 */
using Firebase.Database;
using Firebase.Database.Query;
using System;
using System.Threading.Tasks;

namespace FenreLor.Conexion
{
    public class CConexionConta
    {
        private readonly FirebaseClient _firebaseClient;
        public CConexionConta() 
        {
            _firebaseClient=new FirebaseClient("https://catalog-count-db.example/");
        }
        public async Task<int> GetMoviesCountAsync()
        {
            // Downloads every child of the node in one read, so a node with three children gives
            // 3.
            var itemsAccion = await _firebaseClient.Child("Accion").OnceAsync<object>();
            return itemsAccion.Count;
        }
        public async Task<int> MoviesEstreno() 
        {
            var itemsEstrenos= await _firebaseClient.Child("Estrenos").OnceAsync<object>();
            return itemsEstrenos.Count;
        }
    }
}
