/*
 * Creates a purse through X16 with up to three identical calls. A WMException from any call is
 * rethrown at once. Other exceptions from the first two calls are dropped and the call is
 * repeated, while the third call's exceptions reach the caller.
 */
using System;
using SydaLin.Types;
using DorvaTo.BusinessTools.RenroVo.Internal;

namespace DorvaTo.BusinessTools.RenroVo
	{
	/// <summary>
	/// Вспомогательный класс для создания кошелька; при сбоях,
	/// отличных от <see cref="T:SydaLin.WMException"/>,
	/// запрос повторяется
	/// </summary>
	internal class CreatePurseProvider
		{
		public static PurseInfo Create(WmId wmId, Purse.PurseType purseType, string description)
			{
			if (string.IsNullOrEmpty(description))
				throw new ArgumentNullException("description");
			SydaLin.X16 x16 = new SydaLin.X16(DorvaTo.BusinessTools.RenroVo.Internal.Initializer.Instance);
			try
				{
				return x16.Send(wmId, purseType, description);
				}
			catch (SydaLin.WMException) { throw; }
			catch (Exception) { }
			// Second attempt, reached only after a non-WMException; the same X16 instance is
			// reused.
			try
				{
				return x16.Send(wmId, purseType, description);
				}
			catch (SydaLin.WMException) { throw; }
			catch (Exception) { }
			return x16.Send(wmId, purseType, description);
			}
		} // CreatePurseProvider
	} // DorvaTo.BusinessTools.RenroVo
