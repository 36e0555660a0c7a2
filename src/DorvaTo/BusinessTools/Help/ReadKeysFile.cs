using System;
using System.IO;
using System.Diagnostics;

namespace DorvaTo.BusinessTools.Help
	{
	/// <summary>
	/// Вспомогательный класс для чтения и обработки значений
	/// из файла-ключа
	/// </summary>
	[DebuggerNonUserCode]
	internal static class ReadKeysFile
		{
		/// <summary>
		/// Длина файла-ключа в байтах
		/// </summary>
		private const int KEYS_LEN = 164;
		/// <summary>
		/// Читает содержимое файла-ключа
		/// </summary>
		/// <param name="fileName">если не определен, возникает исключительная ситуация</param>
		/// <exception cref="ArgumentNullException"/>
		/// <exception cref="ArgumentException"/>
		public static byte[] ReadFromName(string fileName)
			{
			// An empty name is reported as ArgumentNullException too.
			if (string.IsNullOrEmpty(fileName))
				throw new ArgumentNullException("fileName");
			FileInfo fInfo = new FileInfo(fileName);
			// The file must be exactly 164 bytes; any other size is rejected before it is opened.
			// FileInfo.Length throws FileNotFoundException for a missing file.
			if (KEYS_LEN != fInfo.Length)
				throw new ArgumentException(@"Неверный файл ключей!");
			FileStream fStream = null;
			byte[] keyFileData = new byte[KEYS_LEN];
			try
				{
				fStream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
				fStream.Read(keyFileData, 0, KEYS_LEN);
				}
			finally { if (fStream != null) fStream.Close(); }
			return keyFileData;
			}
		} // ReadKeysFile
	} // DorvaTo.BusinessTools.Help
