/*
 * Compares Mpeliculas by Nombre alone, with ordinal, case-sensitive matching, so items that share
 * a name collapse into one in hashed collections.
 */
using System;
using FenreLor.Modelo;
using System.Collections.Generic;

namespace FenreLor.Converter
{
    public class PeliculaComparar : IEqualityComparer<Mpeliculas>
    {
        public bool Equals(Mpeliculas x, Mpeliculas y)
        {
            return x.Nombre == y.Nombre;
        }

        public int GetHashCode(Mpeliculas obj)
        {
            // Hashes the same field that equality uses.
            return obj.Nombre.GetHashCode();
        }
    }
}
