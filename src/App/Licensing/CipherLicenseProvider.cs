/*
 * Passes a string through a Rijndael transform in CBC mode with a 32-byte key and a 16-byte IV,
 * collecting the output in a memory stream and turning the resulting bytes back into a string.
 */
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace App.Licensing
{
    [DesignTimeVisible(false)]
    internal partial class CipherLicenseProvider : LicenseProvider
    {
        #region Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string DecryptString(string text)
        {
            // A 32-byte key gives 256 bits, and the 16-byte IV matches Rijndael's default 128-bit
            // block.
            byte[] key = new byte[32];
            byte[] iv = new byte[16];

            RijndaelManaged rijndael = new RijndaelManaged();
            ahy(rijndael, CipherMode.CBC);
            ICryptoTransform transform = (ICryptoTransform)ahu(rijndael, key, iv);

            MemoryStream stream = new MemoryStream();
            CryptoStream cryptoStream = new CryptoStream(stream, transform, CryptoStreamMode.Write);

            byte[] input = (byte[])ago(ahl(), text);
            ahx(cryptoStream, input, 0, input.Length);
            afr(cryptoStream);

            byte[] output = (byte[])afs(stream);
            aft(stream);
            aft(cryptoStream);

            return (string)afu(output);
        }

        #endregion
    }
}
