using System;
using System.Security.Cryptography;
using System.IO;
using System.IO.IsolatedStorage;
using System.Diagnostics;


namespace DorvaTo.BusinessTools.Security
{
    ///<summary>
    ///This module provides functionality to encrypt and save a key in the Isolated Storage that is unique for 
    ///the assembly as well as retrieve and unprotect the key.
    ///</summary>
    [DebuggerNonUserCode]
    class Storage
    {
        // This salt value reduces the effectiveness of dictionary attacks.
        // Length of the random salt passed to the DPAPI.
        private const int SALT_LEN = 6;

        /// <summary>
        /// Encrypts the key and IV data and stores that information
        /// in Isolated Storage scoped for user and assembly.
        /// Enables to take encrypted data and the salt values 
        /// used to encrypt and store it for retrieval later.
        /// </summary>
        /// <param name="name">Storage file name.</param>
        /// <param name="key">Key data.</param>
        /// <param name="iv">IV data.</param>
        public static void SaveKeyAndIVInStorage(string name, Byte[] key, Byte[] iv)
        {
            if (string.IsNullOrEmpty(name)) throw new ArgumentNullException("name");
            if (key == null) throw new ArgumentNullException("key");
            if (iv == null) throw new ArgumentNullException("iv");
            // Null arguments and an empty name throw ArgumentNullException. Empty key or IV arrays
            // throw ArgumentOutOfRangeException.
            if (key.Length <= 0) throw new ArgumentOutOfRangeException("key");
            if (iv.Length <= 0) throw new ArgumentOutOfRangeException("iv");

            // A fresh salt is made on every save. Unprotect needs the same bytes as entropy, so
            // the salt is written into the file.
            byte[] salt = createRandomSalt(SALT_LEN);

            // Encrypt the key and IV using the DPAPI.
            byte[] encKey = ProtectedData.Protect(key, salt, DataProtectionScope.CurrentUser);
            // Key and IV share one salt. CurrentUser scope means only the same Windows user can
            // decrypt them.
            byte[] encIV = ProtectedData.Protect(iv, salt, DataProtectionScope.CurrentUser);

            // File layout: three Int32 lengths (salt, key, IV), then the salt, key and IV bytes.
            // LoadKeyAndIVFromStorage reads in exactly this order. Example: 12 header bytes + 6
            // salt bytes + both ciphertexts.
            // Open the isolated store, and write to it.
            using (IsolatedStorageFile storage = IsolatedStorageFile.GetUserStoreForAssembly())
            using (BinaryWriter writer = new BinaryWriter(
                new IsolatedStorageFileStream(name, FileMode.OpenOrCreate, storage)))
            {
                // Save the salt length, data length, and data.
                // If more data is added, we'll need to parse it during the retrieval.
                writer.Write(salt.Length);
                writer.Write(encKey.Length);
                writer.Write(encIV.Length);
                writer.Write(salt);
                writer.Write(encKey);
                writer.Write(encIV);
            }
        }

        /// <summary>
        /// Gets the encrypted key and the salt values and 
        /// decrypts the key using the DPAPI.
        /// </summary>
        /// <param name="name">Storage file name.</param>
        /// <returns>The decrypted key and IV data in the arrays.</returns>
        public static byte[][] LoadKeyAndIVFromStorage(string name)
        {
            if (string.IsNullOrEmpty(name)) throw new ArgumentNullException("name");

            byte[] key;
            byte[] iv;

            // Open the isolated store, and retrieve the key.
            using (IsolatedStorageFile storage = IsolatedStorageFile.GetUserStoreForAssembly())
            using (BinaryReader reader = new BinaryReader(
                new IsolatedStorageFileStream(name, FileMode.Open, storage)))
            {
                // Retrieve the salt length and data lengths.
                int saltLen = reader.ReadInt32();
                // The lengths come back in the order they were written: salt, key, IV.
                int keyLen = reader.ReadInt32();
                int ivLen = reader.ReadInt32();

                // Allocate empty byte arrays for the salt, cipher text, and IV.
                byte[] encData = new byte[keyLen];
                byte[] encIV = new byte[ivLen];
                byte[] salt = new byte[saltLen];

                // Read the salt, cipher text, and IV from the isolated storage file.
                reader.Read(salt, 0, salt.Length);
                // The byte blocks follow the same order as the header: salt, key, IV.
                reader.Read(encData, 0, encData.Length);
                reader.Read(encIV, 0, encIV.Length);

                // Call Unprotect method on the Data Protection API to decrypt key and IV.
                key = ProtectedData.Unprotect(encData, salt, DataProtectionScope.CurrentUser);
                // Unprotect throws CryptographicException if the salt differs or another user runs
                // this code.
                iv = ProtectedData.Unprotect(encIV, salt, DataProtectionScope.CurrentUser);
            }

            // Index 0 holds the key, index 1 the IV.
            return new byte[][] { key, iv };
        }

        /// <summary>
        /// Encrypts the data and stores that information
        /// in Isolated Storage scoped for user and assembly.
        /// Enables to take encrypted data and the salt values 
        /// used to encrypt and store it for retrieval later.
        /// </summary>
        /// <param name="name">Storage file name.</param>
        /// <param name="data">Data.</param>
        public static void SaveDataInStorage(string name, Byte[] data)
        {
            if (string.IsNullOrEmpty(name)) throw new ArgumentNullException("name");
            if (data == null) throw new ArgumentNullException("data");
            if (data.Length <= 0) throw new ArgumentOutOfRangeException("data");

            byte[] salt = createRandomSalt(SALT_LEN);

            // Encrypt the data using the DPAPI.
            byte[] encData = ProtectedData.Protect(data, salt, DataProtectionScope.CurrentUser);

            // This layout has only two Int32 lengths (salt, data), so such a file must be read
            // with LoadDataFromStorage, not the key/IV loader.
            // Open the isolated store, and write to it.
            using (IsolatedStorageFile storage = IsolatedStorageFile.GetUserStoreForAssembly())
            using (BinaryWriter writer = new BinaryWriter(
                new IsolatedStorageFileStream(name, FileMode.OpenOrCreate, storage)))
            {
                // Save the salt length, data length, and data.
                // If more data is added, we'll need to parse it during the retrieval.
                writer.Write(salt.Length);
                writer.Write(encData.Length);
                writer.Write(salt);
                writer.Write(encData);
            }
        }

        /// <summary>
        /// Gets the encrypted data and the salt values and 
        /// decrypts using the DPAPI.
        /// </summary>
        /// <param name="name">Storage file name.</param>
        /// <returns>The decrypted data in the arrays.</returns>
        public static byte[] LoadDataFromStorage(string name)
        {
            if (string.IsNullOrEmpty(name)) throw new ArgumentNullException("name");

            byte[] retVal;

            // Open the isolated store, and retrieve the data.
            using (IsolatedStorageFile storage = IsolatedStorageFile.GetUserStoreForAssembly())
            using (BinaryReader reader = new BinaryReader(
                new IsolatedStorageFileStream(name, FileMode.Open, storage)))
            {
                // Retrieve the salt length and data lengths.
                int saltLen = reader.ReadInt32();
                // The header is read in the order written: salt length, then data length.
                int encDataLen = reader.ReadInt32();
                
                // Allocate two empty byte arrays for the salt, cipher text.
                byte[] encData = new byte[encDataLen];
                byte[] salt = new byte[saltLen];

                // Read the salt, and cipher text from the isolated storage file.
                reader.Read(salt, 0, salt.Length);
                reader.Read(encData, 0, encData.Length);

                // Call Unprotect data on the Data Protection API to decrypt.
                retVal = ProtectedData.Unprotect(encData, salt, DataProtectionScope.CurrentUser);
            }

            return retVal;
        }


        /// <summary>
        /// Deletes data in isolate storage
        /// </summary>
        /// <param name="name">Name of storage</param>
        public static void DeleteFromStorage(string name)
        {
            if (string.IsNullOrEmpty(name)) throw new ArgumentNullException("name");

            using (IsolatedStorageFile storage = IsolatedStorageFile.GetUserStoreForAssembly())
            {
                if (storage.FileExists(name))
                    storage.DeleteFile(name);
            }
        }

        /// <summary>
        /// The salt comes from the cryptographic random generator. Six bytes are used (SALT_LEN).
        /// </summary>
        private static byte[] createRandomSalt(int length)
        {
            // Create a buffer
            byte[] randBytes;
            randBytes = new byte[length];
            // Create a new random number generator.
            using (RNGCryptoServiceProvider rand =
                new RNGCryptoServiceProvider())
            {
                // Fill the buffer with random bytes.
                rand.GetBytes(randBytes);
            }
            return randBytes;
        }
    }
}
