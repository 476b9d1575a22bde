using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;

namespace windowinvert
{
    /// <summary>
    /// The trial and the licence key. The trial counts sharewareDays from the first start; a key
    /// is signed by its maker and checked here with the maker's public key, and holds its length
    /// in days. Both are kept in the registry, outside the program's settings, so that resetting
    /// the settings does not restart the trial.
    /// </summary>
    public static class ClassKey
    {
        public struct KeyStruct
        {
            public int keyMaxDays;
            public int remainingDays;
        }

        public static TimeSpan sharewareDays = TimeSpan.FromDays(30);
        public static KeyStruct keyStruct;
        public static bool activated;

        public const string registryPath = @"Software\windowinvert\Licence";
        public const string firstStartValue = "FirstStart";
        const string keyValue = "Key";
        const string keyDateValue = "KeyDate";

        const string publicKey = "<RSAKeyValue><Modulus>2a7HR9EsxK7FTKuXpD9/83cFTIy9gpN1tAXpj3RBY2dqa8ZFhqOo817HnDGW6hZv5GLljI1Ixde67D4NSxZvilgc6tHSfDYNGlunrEAO+/EE9kLsI+FS/eS82/9ryCu0/+i62MwaDtVpDtJs5VoBjQjXHFSBQfEpgb44ROd9HnX+/pqmEu7il9SttjCvdopQK+ahs/Cv4huAlITJ6AHVjs8au8yZQoI/QDTQ7gu4OmIm0pCU8wJytSJuoCApQOCpzNz/Urd/VXZk7lDluV8cH75o+nTLiNVCYrDW4+RnwOTUWfKFuNBV5vGcrdEpm3Hh75OorDwhMke/ZVeXuFPRVw==</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";

        /// <summary>
        /// Reads the trial and the key from the registry, the first start being written on the
        /// first call, and sets activated and keyStruct from them.
        /// </summary>
        public static void checkLicence()
        {
            using (RegistryKey registryKey = Registry.CurrentUser.CreateSubKey(registryPath))
            {
                if (registryKey.GetValue(firstStartValue) == null)
                {
                    registryKey.SetValue(firstStartValue, DateTime.Now.ToString("o", CultureInfo.InvariantCulture));
                }
                keyStruct.keyMaxDays = sharewareDays.Days;
                keyStruct.remainingDays = remainingDays(registryKey.GetValue(firstStartValue) as string, keyStruct.keyMaxDays);

                int keyDays = getKeyDays(registryKey.GetValue(keyValue) as string);
                if (keyDays > 0)
                {
                    keyStruct.keyMaxDays = keyDays;
                    keyStruct.remainingDays = remainingDays(registryKey.GetValue(keyDateValue) as string, keyDays);
                }
            }
            activated = keyStruct.remainingDays > 0;
        }

        /// <summary>
        /// Days left of a period that started at the given date; a date that can't be read, or
        /// that lies in the future, leaves none.
        /// </summary>
        static int remainingDays(string startText, int days)
        {
            DateTime start;
            if (!DateTime.TryParse(startText, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out start) || start > DateTime.Now)
            {
                return 0;
            }
            return Math.Max(0, days - (DateTime.Now - start).Days);
        }

        /// <summary>
        /// The days a key holds when its signature checks out with the public key, else 0. A key
        /// is "days.signature", the signature in base64 over the text before the dot.
        /// </summary>
        static int getKeyDays(string key)
        {
            try
            {
                string[] parts = key.Trim().Split('.');
                int days;
                if (parts.Length != 2 || !int.TryParse(parts[0], NumberStyles.None, CultureInfo.InvariantCulture, out days))
                {
                    return 0;
                }
                using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
                {
                    rsa.FromXmlString(publicKey);
                    return rsa.VerifyData(Encoding.UTF8.GetBytes(parts[0]), "SHA256", Convert.FromBase64String(parts[1])) ? days : 0;
                }
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Stores a key that passes the check, from today, and reads the licence again; a key that
        /// fails changes nothing.
        /// </summary>
        public static bool setKey(string key)
        {
            if (getKeyDays(key) <= 0)
            {
                return false;
            }
            using (RegistryKey registryKey = Registry.CurrentUser.CreateSubKey(registryPath))
            {
                registryKey.SetValue(keyValue, key.Trim());
                registryKey.SetValue(keyDateValue, DateTime.Now.ToString("o", CultureInfo.InvariantCulture));
            }
            checkLicence();
            return true;
        }
    }
}
