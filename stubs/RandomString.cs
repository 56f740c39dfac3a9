// Stand-in for RandomString of the maker's private library (namespace SpecialiMS.BibliotecheMS), which can't be
// had: GetRandomString(length, flag) gives exactly `length` random characters, upper-case letters and digits,
// or letters only when flag is true.
using System;

namespace SpecialiMS.BibliotecheMS
{
    public class RandomString
    {
        static readonly Random caso = new Random();
        const string Lettere = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
        const string Cifre = "0123456789";

        public string GetRandomString(int length, bool flag)
        {
            string alfabeto = flag ? Lettere : Lettere + Cifre;
            var c = new char[length];
            lock (caso)
                for (int i = 0; i < length; i++) c[i] = alfabeto[caso.Next(alfabeto.Length)];
            return new string(c);
        }
    }
}
