using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Security;
using System;
using System.IO;
using System.Text;

namespace CsharpDemo
{
    internal class Program
    {
        private static readonly string appid = "myAppid";
        private static readonly string privateKeyPath = "./res/private_key.pem";

        /// <summary>
        /// 获取密钥信息
        /// </summary>
        /// <param name="path">文件路径</param>
        private static AsymmetricKeyParameter GetPrivateKey(string path)
        {
            // The key file is reread on every signature.
            using (StreamReader reader = new StreamReader(path))
            {
                PemReader pemReader = new PemReader(reader);
                // The cast assumes the PEM holds a key pair; a bare private key object would fail
                // here.
                AsymmetricCipherKeyPair keyPair = (AsymmetricCipherKeyPair)pemReader.ReadObject();
                return keyPair.Private;
            }
        }

        /// <summary>
        /// 签名服务
        /// </summary>
        /// <param name="nonceStr">Receives the nonce that was signed, a fresh one for each signature.</param>
        /// <param name="timestamp">Receives the time that was signed, in milliseconds since 1970 (UTC).</param>
        private static string GetSign(string data, out string nonceStr, out long timestamp)
        {
            AsymmetricKeyParameter privateKey = GetPrivateKey(privateKeyPath);
            // "SHA256WithRSA" hashes with SHA-256 and signs with RSA PKCS#1 v1.5.
            ISigner signer = SignerUtilities.GetSigner("SHA256WithRSA");
            nonceStr = Guid.NewGuid().ToString("N");
            // 签名的时间戳最好与服务器一致（一定范围内）
            timestamp = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
            // The signed text is the plain concatenation appid, nonce, timestamp, body with no
            // separators, so the verifier must rebuild exactly this order and UTF-8 encoding.
            byte[] bytes = Encoding.UTF8.GetBytes(appid + nonceStr + timestamp.ToString() + data);
            signer.Init(true, privateKey);
            signer.BlockUpdate(bytes, 0, bytes.Length);
            byte[] sig = signer.GenerateSignature();
            return Convert.ToBase64String(sig);
        }

        private static void Main()
        {
            string data = @"{}";
            string signature = GetSign(data, out string nonceStr, out long timestamp);
            // The request carries the nonce and timestamp beside the signature.
            Console.WriteLine("nonceStr: " + nonceStr);
            Console.WriteLine("timestamp: " + timestamp);
            Console.WriteLine(signature);
        }
    }
}
