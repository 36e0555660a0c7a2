using SydaLin.Types;

namespace DorvaTo.BusinessTools.BO
	{
	/// <summary>
	/// Структура, хранящая уровни BL и TL для WMID
	/// </summary>
	internal struct Levels
		{
		public readonly WmId WmId;
		public readonly int BL;
		public readonly int TL;

		#region --- Конструктор ---

		/// <summary>
		/// All fields are readonly, so the levels are fixed at construction.
		/// </summary>
		public Levels(WmId wmId, int bl, int tl)
			{
			WmId = wmId;
			BL = bl;
			TL = tl;
			}
		#endregion
		} // Levels
	} // DorvaTo.BusinessTools.BO
