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
            Directory.SetCurrentDirectory(Path.GetDirectoryName(typeof(SignTests).Assembly.Location));
            try
            {
                MethodInfo getSign = Type.GetType("CsharpDemo.Program, SignDemo", true)
                    .GetMethod("GetSign", BindingFlags.Static | BindingFlags.NonPublic);
                string signature = (string)getSign.Invoke(null, new object[] { "{}" });

                AsymmetricCipherKeyPair key;
                using (var reader = new StreamReader("res/private_key.pem"))
                {
                    key = (AsymmetricCipherKeyPair)new PemReader(reader).ReadObject();
                }
                ISigner verifier = SignerUtilities.GetSigner("SHA256WithRSA");
                verifier.Init(false, key.Public);
                byte[] text = Encoding.UTF8.GetBytes("myAppid" + "WmdsrLvN1h7PLXaZTNB" + "1553591059672" + "{}");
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
