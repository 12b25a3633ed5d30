// Stand-in for the password cipher library the program references (SSTCryptographer), which
// cannot be had here. Encrypt is deterministic, since stored passwords are compared in their
// encrypted form: a salted SHA-256 of the text, as Base64.
using System;
using System.Security.Cryptography;
using System.Text;

public static class SSTCryptographer
{
    private const string Salt = "RentaDor.Users";

    public static string Encrypt(string text)
    {
        using (SHA256 sha = SHA256.Create())
        {
            return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(Salt + (text ?? string.Empty))));
        }
    }
}
