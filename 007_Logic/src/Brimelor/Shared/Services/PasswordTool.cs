/*
 * Makes random salts and salted password hashes. CreateSalt returns the given number of random
 * bytes as Base64. CreatePasswordHash appends the salt to the password and hashes the result with
 * SHA1 through FormsAuthentication, returning a hex string.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Web.Security;

namespace SupplyTrack.Tools
{
    public class PasswordTool
    {
        public static string CreateSalt(int size)
        {
            // Generate a cryptographic random number.
            RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider();
            // Base64 output is 4 characters per started 3 bytes, so 16 bytes give 24 characters.
            byte[] buff = new byte[size];
            rng.GetBytes(buff);

            // Return a Base64 string representation of the random number.
            return Convert.ToBase64String(buff);
        }

        public static string CreatePasswordHash(string pwd, string salt)
        {
            string saltAndPwd = pwd + salt;
            string hashedPwd = FormsAuthentication.HashPasswordForStoringInConfigFile(saltAndPwd, "SHA1");
            return hashedPwd;
        }
    }
}
