using System.Text;

namespace DorvaTo.BusinessTools.Help
{
	/// <summary>
	/// Cyrillic to Latin letters, so that a Cyrillic SMS fits the Latin length of a message.
	/// </summary>
	internal static class Translit
	{
		private const string CYRILLIC = "абвгдеёжзийклмнопрстуфхцчшщъыьэюя";
		private static readonly string[] LATIN = {
			"a", "b", "v", "g", "d", "e", "e", "zh", "z", "i", "y", "k", "l", "m", "n", "o", "p",
			"r", "s", "t", "u", "f", "kh", "ts", "ch", "sh", "shch", "", "y", "", "e", "yu", "ya" };

		/// <summary>
		/// Other characters stay as they are; a capital letter gives a capital first letter.
		/// </summary>
		public static string Get(string text)
		{
			StringBuilder result = new StringBuilder(text.Length);
			foreach (char ch in text)
			{
				int index = CYRILLIC.IndexOf(char.ToLowerInvariant(ch));
				if (index < 0)
				{
					result.Append(ch);
				}
				else if (char.IsUpper(ch) && LATIN[index].Length > 0)
				{
					result.Append(char.ToUpperInvariant(LATIN[index][0])).Append(LATIN[index].Substring(1));
				}
				else
				{
					result.Append(LATIN[index]);
				}
			}
			return result.ToString();
		}
	}
}
