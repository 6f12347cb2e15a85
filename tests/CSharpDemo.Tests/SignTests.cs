/*
 * Runs GetSign from the SignDemo program by reflection and checks its result with BouncyCastle.
 * The base64 signature must verify as SHA256WithRSA with the public half of res/private_key.pem,
 * over the appid, nonce, timestamp and body joined without separators. The nonce and the
 * millisecond timestamp come back through GetSign's two out parameters.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Security;
using Xunit;

namespace CSharpDemo.Tests
{
    public class SignTests
    {
        [Fact]
        public void SignatureVerifiesWithThePublicKeyOverAppidNonceTimestampAndBody()
        {
            // The program reads ./res/private_key.pem, which its build puts beside the assemblies.
            string cwd = Directory.GetCurrentDirectory();
            // Relative paths resolve against the current directory, so it is switched to the test
            // assembly's folder and restored in the finally.
            Directory.SetCurrentDirectory(Path.GetDirectoryName(typeof(SignTests).Assembly.Location));
            try
            {
                MethodInfo getSign = Type.GetType("CsharpDemo.Program, SignDemo", true)
                    .GetMethod("GetSign", BindingFlags.Static | BindingFlags.NonPublic);
                // After Invoke, the second and third slots hold the out values: the nonce string
                // and the long timestamp.
                object[] args = { "{}", null, null }, again = { "{}", null, null };
                string signature = (string)getSign.Invoke(null, args);
                getSign.Invoke(null, again);
                // Each signature has a nonce of its own and the current time.
                Assert.NotEqual(args[1], again[1]);
                // The timestamp is in Unix milliseconds and must fall within the last minute.
                Assert.InRange((long)args[2], DateTimeOffset.UtcNow.AddMinutes(-1).ToUnixTimeMilliseconds(), DateTimeOffset.UtcNow.ToUnixTimeMilliseconds());

                AsymmetricCipherKeyPair key;
                using (var reader = new StreamReader("res/private_key.pem"))
                {
                    // The PEM file holds the whole key pair, so the public key used for
                    // verification comes from the same file.
                    key = (AsymmetricCipherKeyPair)new PemReader(reader).ReadObject();
                }
                ISigner verifier = SignerUtilities.GetSigner("SHA256WithRSA");
                verifier.Init(false, key.Public);
                byte[] text = Encoding.UTF8.GetBytes("myAppid" + args[1] + args[2] + "{}");
                verifier.BlockUpdate(text, 0, text.Length);
                Assert.True(verifier.VerifySignature(Convert.FromBase64String(signature)));
            }
            finally
            {
                Directory.SetCurrentDirectory(cwd);
            }
        }
    }
}
