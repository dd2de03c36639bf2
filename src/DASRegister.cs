using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace SSDUUtil
{
    /// <summary>
    /// Регистрация программы. Регистрационный код выдается на идентификатор компьютера:
    /// Base64 от ключа записи (2 байта), ключа стирания (2 байта) и подписи RSA (SHA-256)
    /// идентификатора компьютера вместе с этими ключами.
    /// </summary>
    public class DASRegister
    {
        /// <summary>
        /// Открытый ключ проверки регистрационного кода
        /// </summary>
        private const string PublicKey = "<RSAKeyValue><Modulus>vXHKVBLqxczc3P2faN9PvSgQcfNzxrFU8u629OuGpQKVOEkOW1M0MnjWKmIH1mSsIkyc7D7hcGpcf7a2AvTxLWWxBK+NJMQ8PFjcXklHsXgqhKRq9xGaWIMP2+aIsMQlnsnYkWTFREjJN2imKfiKoahg+7JtbPZx2794eqVQFTk=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";

        /// <summary>
        /// Регистрационный код
        /// </summary>
        public string Code;

        public DASRegister()
        {
            Code = IniFiles.GetString(IniFileName(), "Register", "Code", "");
        }

        private static string IniFileName()
        {
            return Path.ChangeExtension(Application.ExecutablePath, "ini");
        }

        public void SaveToIni()
        {
            IniFiles.SetString(IniFileName(), "Register", "Code", Code);
        }

        /// <summary>
        /// Идентификатор компьютера, который пользователь отправляет для получения кода
        /// </summary>
        public string GetMachineID()
        {
            byte[] hash = new SHA256Managed().ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName.ToUpperInvariant()));
            return BitConverter.ToString(hash, 0, 8);
        }

        /// <summary>
        /// Ключи записи и стирания из проверенного кода или null
        /// </summary>
        private byte[] GetKeys()
        {
            try
            {
                byte[] code = Convert.FromBase64String(Code);
                byte[] keys = new byte[4];
                byte[] sign = new byte[code.Length - 4];
                Array.Copy(code, keys, 4);
                Array.Copy(code, 4, sign, 0, sign.Length);

                byte[] id = Encoding.ASCII.GetBytes(GetMachineID());
                byte[] data = new byte[id.Length + 4];
                id.CopyTo(data, 0);
                keys.CopyTo(data, id.Length);

                RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
                rsa.FromXmlString(PublicKey);
                return rsa.VerifyData(data, new SHA256Managed(), sign) ? keys : null;
            }
            catch
            {
                return null;
            }
        }

        public bool isValid()
        {
            return GetKeys() != null;
        }

        public ushort GetWriteKey()
        {
            byte[] keys = GetKeys();
            return keys == null ? (ushort)0 : (ushort)(keys[0] + 256 * keys[1]);
        }

        public ushort GetClearKey()
        {
            byte[] keys = GetKeys();
            return keys == null ? (ushort)0 : (ushort)(keys[2] + 256 * keys[3]);
        }
    }
}
