/*
 * Stores an RSA-style key pair (exponent and modulus words) encrypted under a password made of the
 * user's password followed by a system password, and signs strings with the stored keys. SaveKey
 * writes the main entry under a file name. LoadKey decrypts that entry and re-encrypts it under a
 * fresh random session password, writes it to the same name plus "_TEMP", and returns the session
 * password. SignString then reads that temporary entry with the session password. SignString2
 * signs straight from the main entry, and ChangePassword re-encrypts the main entry only. Every
 * method zeroes its plaintext buffers in finally, whether it returns or throws.
 */
using System;
using System.Diagnostics;
using System.Security;
using System.Security.Cryptography;
using DorvaTo.SignerFX;

namespace DorvaTo.BusinessTools.Security
{
    /// <summary>
    /// Holds no state beyond two constants, so calls share data only through Storage entries keyed
    /// by file name. The debugger attribute makes the debugger step over this class.
    /// </summary>
    [DebuggerNonUserCode]
    internal static class KeySafe
    {
        /// <summary>
        /// Имя временного сторейджа.
        /// </summary>
        private const string TEMP_STORAGE_NAME = "_TEMP";

        /// <summary>
        /// Количество байт в 1 значении Int.
        /// </summary>
        private const int INT_BYTES = 4;

        /// <summary>
        /// Serializes the key pair as [expKey length][expKey words][modKey length][modKey words],
        /// encrypts it with the combined password and saves it under fileName. SignString and
        /// SignString2 parse exactly this layout, so changing it means changing both readers.
        /// </summary>
        public static void SaveKey(BKeys bKeys, String fileName, SecureString securePassword)
        {
            if (bKeys == null)
            {
                throw new ArgumentNullException("bKeys");
            }
            // An empty name is rejected with ArgumentNullException, just like null.
            if (String.IsNullOrEmpty(fileName))
            {
                throw new ArgumentNullException("fileName");
            }
            // A null password raises ArgumentNullException, and a zero-length one raises
            // ArgumentOutOfRangeException.
            if (securePassword == null)
            {
                throw new ArgumentNullException("securePassword");
            }
            else if (securePassword.Length <= 0)
            {
                throw new ArgumentOutOfRangeException("securePassword");
            }

            // The buffers are declared outside try so the finally block can zero whichever of them
            // got allocated before an exception; any still null are skipped.
            byte[] clearPassword = null;
            byte[] systemPassword = null;
            byte[] fullPassword = null;

            byte[] clearData = null;

            try
            {
                // объединяем введенный и системный пароли
                clearPassword = Crypto.SecureStringToByteArray(securePassword);
                systemPassword = Crypto.GetSystemPassword();

                // The user bytes come first and the system bytes follow; for a 6-byte user
                // password, bytes 0-5 are the user part and the system part starts at index 6.
                // LoadKey, ChangePassword and SignString2 build the key in the same order, which
                // decryption relies on.
                fullPassword = new byte[clearPassword.Length + systemPassword.Length];

                Array.Copy(clearPassword, 0, fullPassword, 0, clearPassword.Length);
                Array.Copy(systemPassword, 0, fullPassword, clearPassword.Length, systemPassword.Length);

                // объединяем ключи
                uint[] expKey = bKeys.ExpKey;
                uint[] modKey = bKeys.ModKey;

                // With a 1-word exponent and a 32-word modulus this is 4 + 4 + 4 + 128 = 140
                // bytes.
                clearData = new byte[INT_BYTES + (expKey.Length * INT_BYTES) +
                                     INT_BYTES + (modKey.Length * INT_BYTES)];
                
                // BitConverter writes the length in host byte order, and Buffer.BlockCopy copies
                // the uint words as raw memory, also in host order; the readers use the same
                // calls, so the two sides agree on one architecture.
                Array.Copy(BitConverter.GetBytes(expKey.Length), 0, clearData, 0, INT_BYTES);
                // Buffer.BlockCopy counts in bytes, not elements, hence the multiplication by
                // INT_BYTES.
                Buffer.BlockCopy(expKey, 0, clearData, INT_BYTES, expKey.Length * INT_BYTES);

                // The modulus length sits right after the exponent words; in the 1-word example
                // that is offset 8, and the modulus words start at offset 12.
                Array.Copy(BitConverter.GetBytes(modKey.Length), 0, clearData, INT_BYTES + (expKey.Length * INT_BYTES), INT_BYTES);
                Buffer.BlockCopy(modKey, 0, clearData, INT_BYTES + (expKey.Length * INT_BYTES) + INT_BYTES, modKey.Length * INT_BYTES);

                // кодируем объединенные ключи и сохраняем их в хранилищае
                byte[] encryptedData = Crypto.Encrypt(clearData, fullPassword);

                // This writes the main entry; the session entry used by SignString is written only
                // by LoadKey.
                Storage.SaveDataInStorage(fileName, encryptedData);
            }

            finally
            {
                // Clearing in finally wipes the plaintext password and key bytes even when
                // encryption or storage throws.
                if (clearPassword != null)
                {
                    Array.Clear(clearPassword, 0, clearPassword.Length);
                }

                if (systemPassword != null)
                {
                    Array.Clear(systemPassword, 0, systemPassword.Length);
                }

                if (fullPassword != null)
                {
                    Array.Clear(fullPassword, 0, fullPassword.Length);
                }

                if (clearData != null)
                {
                    Array.Clear(clearData, 0, clearData.Length);
                }
            }
        }

        /// <summary>
        /// Returns a new random session password rather than the key. Callers pass it to
        /// SignString, which can then sign without the user's password until ClearSessionKey
        /// deletes the temporary entry.
        /// </summary>
        public static SecureString LoadKey(String fileName, SecureString securePassword)
        {
            if (String.IsNullOrEmpty(fileName))
            {
                throw new ArgumentNullException("fileName");
            }
            if (securePassword == null)
            {
                throw new ArgumentNullException("securePassword");
            }
            else if (securePassword.Length <= 0)
            {
                throw new ArgumentOutOfRangeException("securePassword");
            }

            byte[] clearPassword = null;
            byte[] systemPassword = null;
            byte[] fullPassword = null;

            byte[] encryptedData = null;
            byte[] clearData = null;
            
            byte[] sessionPassword = null;
            byte[] fullSessionPassword = null;

            try
            {
                // объединяем введенный и системный пароли
                clearPassword = Crypto.SecureStringToByteArray(securePassword);
                systemPassword = Crypto.GetSystemPassword();

                fullPassword = new byte[clearPassword.Length + systemPassword.Length];

                Array.Copy(clearPassword, 0, fullPassword, 0, clearPassword.Length);
                Array.Copy(systemPassword, 0, fullPassword, clearPassword.Length, systemPassword.Length);

                // читаем зашифрованные данные
                encryptedData = Storage.LoadDataFromStorage(fileName);
                // The decrypted bytes are not parsed here; they are re-encrypted unchanged, so the
                // temporary entry keeps SaveKey's layout.
                clearData = Crypto.Decrypt(encryptedData, fullPassword);

                // кодируем данные временным паролем, объединенным с системным
                int passwordLen = 20;
                // The session password is 20 random bytes; GetNonZeroBytes guarantees that none of
                // them is zero.
                sessionPassword = new byte[passwordLen];
                
                using (RandomNumberGenerator random = RandomNumberGenerator.Create())
                    random.GetNonZeroBytes(sessionPassword);

                // Session bytes come first, then system bytes, the same order SignString uses when
                // it rebuilds this key.
                fullSessionPassword = new byte[sessionPassword.Length + systemPassword.Length];
                Array.Copy(sessionPassword, 0, fullSessionPassword, 0, sessionPassword.Length);
                Array.Copy(systemPassword, 0, fullSessionPassword, sessionPassword.Length, systemPassword.Length);

                // The returned SecureString is built inside the return expression, which runs
                // before finally zeroes sessionPassword.
                byte[] encryptedDataTemp = Crypto.Encrypt(clearData, fullSessionPassword);

                // сохраняем данные во временном стораже
                Storage.SaveDataInStorage(fileName + TEMP_STORAGE_NAME, encryptedDataTemp);

                // возвращаем временный пароль
                return Crypto.ByteArrayToSecureString(sessionPassword);
            }

            finally
            {
                if (clearPassword != null)
                {
                    Array.Clear(clearPassword, 0, clearPassword.Length);
                }

                if (systemPassword != null)
                {
                    Array.Clear(systemPassword, 0, systemPassword.Length);
                }

                if (fullPassword != null)
                {
                    Array.Clear(fullPassword, 0, fullPassword.Length);
                }

                // After this the only copy of the session password is the SecureString returned to
                // the caller.
                if (sessionPassword != null)
                {
                    Array.Clear(sessionPassword, 0, sessionPassword.Length);
                }

                if (fullSessionPassword != null)
                {
                    Array.Clear(fullSessionPassword, 0, fullSessionPassword.Length);
                }

                if (clearData != null)
                {
                    Array.Clear(clearData, 0, clearData.Length);
                }
            }
        }

        /// <summary>
        /// Decrypts the main entry with the old combined password and saves it again under the new
        /// one. Only the main entry is rewritten; a temporary entry made by LoadKey stays encrypted
        /// under its session password.
        /// </summary>
        public static void ChangePassword(string fileName, SecureString oldSecurePassword, SecureString newSecurePassword)
        {
            // Only null is rejected here; an empty name is passed on to Storage.
            if (fileName == null)
            {
                throw new ArgumentNullException("fileName");
            }
            if (oldSecurePassword == null)
            {
                throw new ArgumentNullException("oldSecurePassword");
            }
            else if (oldSecurePassword.Length <= 0)
            {
                throw new ArgumentOutOfRangeException("oldSecurePassword");
            }
            if (newSecurePassword == null)
            {
                throw new ArgumentNullException("newSecurePassword");
            }
            else if (newSecurePassword.Length <= 0)
            {
                throw new ArgumentOutOfRangeException("newSecurePassword");
            }

            byte[] oldPassword = null;
            byte[] systemPassword = null;
            byte[] fullOldPassword = null;

            byte[] clearData = null;

            byte[] newPassword = null;
            byte[] fullNewPassword = null;

            try
            {
                // объединяем старыый и системный пароли
                oldPassword = Crypto.SecureStringToByteArray(oldSecurePassword);
                systemPassword = Crypto.GetSystemPassword();

                fullOldPassword = new byte[oldPassword.Length + systemPassword.Length];

                Array.Copy(oldPassword, 0, fullOldPassword, 0, oldPassword.Length);
                Array.Copy(systemPassword, 0, fullOldPassword, oldPassword.Length, systemPassword.Length);

                // перекодируем данные в хранилище под новый пароль
                byte[] oldEncryptedData = Storage.LoadDataFromStorage(fileName);
                // The old password has to be correct before anything is written, because the new
                // encryption starts from this decrypted data.
                clearData = Crypto.Decrypt(oldEncryptedData, fullOldPassword);

                // объединяем новый и системный пароли
                newPassword = Crypto.SecureStringToByteArray(newSecurePassword);
                // The system password loaded above is reused for the new combined key.
                fullNewPassword = new byte[newPassword.Length + systemPassword.Length];

                Array.Copy(newPassword, 0, fullNewPassword, 0, newPassword.Length);
                Array.Copy(systemPassword, 0, fullNewPassword, newPassword.Length, systemPassword.Length);

                byte[] newEncryptedData = Crypto.Encrypt(clearData, fullNewPassword);

                // This overwrites the main entry in place under the same file name.
                Storage.SaveDataInStorage(fileName, newEncryptedData);
            }

            finally
            {
                if (oldPassword != null)
                {
                    Array.Clear(oldPassword, 0, oldPassword.Length);
                }

                if (systemPassword != null)
                {
                    Array.Clear(systemPassword, 0, systemPassword.Length);
                }

                if (fullOldPassword != null)
                {
                    Array.Clear(fullOldPassword, 0, fullOldPassword.Length);
                }

                if (clearData != null)
                {
                    Array.Clear(clearData, 0, clearData.Length);
                }

                if (newPassword != null)
                {
                    Array.Clear(newPassword, 0, newPassword.Length);
                }

                if (fullNewPassword != null)
                {
                    Array.Clear(fullNewPassword, 0, fullNewPassword.Length);
                }
            }
        }

        /// <summary>
        /// Reads the temporary entry written by LoadKey, decrypts it with the session password plus
        /// the system password, rebuilds the key pair and signs the value. It needs LoadKey to have
        /// run first for the same file name, and ClearSessionKey not to have run since.
        /// </summary>
        public static string SignString(string value, SecureString sessionKey, string fileName)
        {
            if (String.IsNullOrEmpty(fileName))
            {
                throw new ArgumentNullException("fileName");
            }
            if (String.IsNullOrEmpty(value))
            {
                throw new ArgumentNullException("value");
            }
            if (sessionKey == null)
            {
                throw new ArgumentNullException("sessionKey");
            }
            else if (sessionKey.Length <= 0)
            {
                throw new ArgumentOutOfRangeException("sessionKey");
            }

            byte[] clearSessionKey = null;
            byte[] systemPassword = null;
            byte[] fullSessionKey = null;

            byte[] clearData = null;

            uint[] expKey = null;
            uint[] modKey = null;

            try
            {
                // объединяем сессионный и системный пароли
                clearSessionKey = Crypto.SecureStringToByteArray(sessionKey);
                systemPassword = Crypto.GetSystemPassword();

                fullSessionKey = new byte[clearSessionKey.Length + systemPassword.Length];

                Array.Copy(clearSessionKey, 0, fullSessionKey, 0, clearSessionKey.Length);
                Array.Copy(systemPassword, 0, fullSessionKey, clearSessionKey.Length, systemPassword.Length);

                // получаем экспи мод временных ключей из хранилища
                byte[] encryptedData = Storage.LoadDataFromStorage(fileName + TEMP_STORAGE_NAME);
                // The session entry has the same layout SaveKey wrote, so it is parsed the same
                // way below.
                clearData = Crypto.Decrypt(encryptedData, fullSessionKey);

                // The first 4 bytes give the exponent word count; a value of 1 means one word at
                // offsets 4-7.
                int expKeyLen = BitConverter.ToInt32(clearData, 0);
                expKey = new uint[expKeyLen];
                Buffer.BlockCopy(clearData, INT_BYTES, expKey, 0, expKeyLen * INT_BYTES);

                // The modulus count is read right after the exponent words; with 1 exponent word
                // it is at offset 8, and its words start at offset 12.
                int modKeyLen = BitConverter.ToInt32(clearData, INT_BYTES + (expKeyLen * INT_BYTES));
                modKey = new uint[modKeyLen];
                Buffer.BlockCopy(clearData, INT_BYTES + (expKeyLen * INT_BYTES) + INT_BYTES, modKey, 0, modKeyLen * INT_BYTES);

                // получаем сами временные ключи
                BKeys bKeys = new BKeys(expKey, modKey);
                // подписываем строку
                Signer signer = new Signer(bKeys);
                // The signature is returned before finally runs, so the key arrays are still
                // intact while Sign uses them.
                return signer.Sign(value);
            }

            finally
            {
                if (clearSessionKey != null)
                {
                    Array.Clear(clearSessionKey, 0, clearSessionKey.Length);
                }

                if (systemPassword != null)
                {
                    Array.Clear(systemPassword, 0, systemPassword.Length);
                }

                if (fullSessionKey != null)
                {
                    Array.Clear(fullSessionKey, 0, fullSessionKey.Length);
                }

                if (clearData != null)
                {
                    Array.Clear(clearData, 0, clearData.Length);
                }

                // The local key arrays are zeroed too, so the decoded words do not remain in these
                // buffers after signing.
                if (expKey != null)
                {
                    Array.Clear(expKey, 0, expKey.Length);
                }

                if (modKey != null)
                {
                    Array.Clear(modKey, 0, modKey.Length);
                }
            }

        }

        /// <summary>
        /// Signs straight from the main entry with the user password, so no session copy is needed.
        /// </summary>
        public static string SignString2(string value, SecureString securePassword, String fileName)
        {
            // Validation and parsing match SignString, but the data comes from the main entry
            // decrypted with the user's password; any change to SaveKey's layout must be mirrored
            // in both methods.
            if (String.IsNullOrEmpty(fileName))
            {
                throw new ArgumentNullException("fileName");
            }
            if (String.IsNullOrEmpty(value))
            {
                throw new ArgumentNullException("value");
            }
            if (securePassword == null)
            {
                throw new ArgumentNullException("securePassword");
            }
            else if (securePassword.Length <= 0)
            {
                throw new ArgumentOutOfRangeException("securePassword");
            }

            byte[] clearPassword = null;
            byte[] systemPassword = null;
            byte[] fullPassword = null;

            byte[] clearData = null;

            uint[] expKey = null;
            uint[] modKey = null;

            try
            {
                // объединяем пароль и системный пароли
                clearPassword = Crypto.SecureStringToByteArray(securePassword);
                systemPassword = Crypto.GetSystemPassword();

                fullPassword = new byte[clearPassword.Length + systemPassword.Length];

                Array.Copy(clearPassword, 0, fullPassword, 0, clearPassword.Length);
                Array.Copy(systemPassword, 0, fullPassword, clearPassword.Length, systemPassword.Length);

                // получаем экспи мод ключей из хранилища
                byte[] encryptedData = Storage.LoadDataFromStorage(fileName);
                clearData = Crypto.Decrypt(encryptedData, fullPassword);

                // The same offsets as in SignString: the count at 0, then the exponent words, the
                // modulus count, and the modulus words.
                int expKeyLen = BitConverter.ToInt32(clearData, 0);
                expKey = new uint[expKeyLen];
                Buffer.BlockCopy(clearData, INT_BYTES, expKey, 0, expKeyLen * INT_BYTES);

                int modKeyLen = BitConverter.ToInt32(clearData, INT_BYTES + (expKeyLen * INT_BYTES));
                modKey = new uint[modKeyLen];
                Buffer.BlockCopy(clearData, INT_BYTES + (expKeyLen * INT_BYTES) + INT_BYTES, modKey, 0, modKeyLen * INT_BYTES);

                // получаем сами ключи
                BKeys bKeys = new BKeys(expKey, modKey);
                // подписываем строку
                Signer signer = new Signer(bKeys);
                return signer.Sign(value);
            }

            finally
            {
                if (clearPassword != null)
                {
                    Array.Clear(clearPassword, 0, clearPassword.Length);
                }

                if (systemPassword != null)
                {
                    Array.Clear(systemPassword, 0, systemPassword.Length);
                }

                if (fullPassword != null)
                {
                    Array.Clear(fullPassword, 0, fullPassword.Length);
                }

                if (clearData != null)
                {
                    Array.Clear(clearData, 0, clearData.Length);
                }

                if (expKey != null)
                {
                    Array.Clear(expKey, 0, expKey.Length);
                }

                if (modKey != null)
                {
                    Array.Clear(modKey, 0, modKey.Length);
                }
            }

        }

        /// <summary>
        /// Deletes only the main entry; a temporary entry under the "_TEMP" name stays until
        /// ClearSessionKey removes it.
        /// </summary>
        public static void ClearKey(string fileName)
        {
            if (String.IsNullOrEmpty(fileName))
            {
                throw new ArgumentNullException("fileName");
            }

            Storage.DeleteFromStorage(fileName);
        }

        /// <summary>
        /// Deletes the session copy only, after which the session password from LoadKey no longer
        /// has anything to decrypt.
        /// </summary>
        public static void ClearSessionKey(string fileName)
        {
            if (String.IsNullOrEmpty(fileName))
            {
                throw new ArgumentNullException("fileName");
            }

            Storage.DeleteFromStorage(fileName + TEMP_STORAGE_NAME);
        }

        /// <summary>
        /// Checks only the main entry, not the session copy, and needs no password because it does
        /// not decrypt anything.
        /// </summary>
        public static bool KeyExist(string fileName)
        {
            if (String.IsNullOrEmpty(fileName))
            {
                throw new ArgumentNullException("fileName");
            }

            // Any exception from Storage, not just a missing entry, is reported as false.
            try
            {
                // пытаемся получить ключ с хранилища
                byte[] key = Storage.LoadDataFromStorage(fileName);
                // A null or zero-length result also counts as no key.
                if (key != null && key.Length > 0)
                {
                    return true;
                }

                return false;
            }

            catch (Exception)
            {
                // если в процессе чтения произошла ошибка, 
                // то ключ в хранилище отсутствует
                return false;
            }
        }
    }
}
