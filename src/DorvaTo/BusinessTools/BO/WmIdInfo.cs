using System;
using System.Globalization;
using SydaLin.Types;

namespace DorvaTo.BusinessTools.BO
	{
	/// <summary>
	/// Структура, хранящая основную информацую о WMID
	/// </summary>
	[Serializable]
	public struct WmIdInfo
		{
		/// <summary>
		/// Максимальное значение длины параметра
		/// <see cref="Name"/>
		/// </summary>
		private const int NAME_MAX_LENGTH = 255;
		/// <summary>
		/// Номер WMID
		/// </summary>
		private WmId _id;
		/// <summary>
		/// Имя, привязанное к WMID
		/// </summary>
		private string _name;
		/// <summary>
		/// <para>Проперти для чтения и записи</para>
		/// <para>Устанавливает/получает значение поля
		/// <see cref="_id"/></para>
		/// </summary>
		public WmId Id
			{
			get
				{
					return _id;
					}
			set
				{
					_id = value;
					}
			}
		/// <summary>
		/// <para>Проперти для чтения и записи</para>
		/// <para>Устанавливает/получает значение поля
		/// <see cref="_name"/></para>
		/// </summary>
		public string Name
			{
			get
				{
					return _name;
					}
			// Unlike the constructor, this setter applies no length or null check.
			set
				{
					_name = value;
					}
			}
		#region --- Конструктор ---

		/// <summary>
		/// Конструктор для создания экземпляра
		/// структуры
		/// </summary>
		/// <param name="id">номер WMID</param>
		/// <param name="name">если не задан, используется пустая строка; если длиннее допустимого, генерирует исключительную ситуацию</param>
		public WmIdInfo(WmId id, string name)
			{
			// A null name becomes empty, so the length check below cannot fail on null.
			if (string.IsNullOrEmpty(name)) name = string.Empty;
			// Names of up to 255 characters are accepted; 256 throws.
			if (name.Length > NAME_MAX_LENGTH)
				throw new ArgumentOutOfRangeException("name");
			_id = id;
			_name = name;
			}
		#endregion

		#region --- Методы ---

		public override string ToString()
			{
			// For example, name "Shop" gives "Shop WMID#" followed by the id. An empty name leaves
			// a leading space.
			return string.Format(CultureInfo.InvariantCulture, "{0} WMID#{1}", _name, _id);
			}

		#endregion
		} // WmIdInfo
	} // DorvaTo.BusinessTools.BO
