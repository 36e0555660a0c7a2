/*
 * Gets the PurseInfo list for a WmId through X9 and the shared Initializer. It retries other
 * failures up to three attempts, and rethrows a WMException at once.
 */
using System;
using System.Collections.Generic;
using SydaLin;
using SydaLin.Types;

namespace DorvaTo.BusinessTools.RenroVo
{
	internal static class PursesProvider
	{
		#region Public static methods

		public static List<PurseInfo> Get(WmId wmId)
		{
			X9 w9 = new X9(RenroVo.Internal.Initializer.Instance);

			try
			{
				return w9.Send(wmId);
			}
			catch (WMException)
			{
				throw;
			}
			catch (Exception)
			{
				try
				{
					return w9.Send(wmId);
				}
				catch (WMException)
				{
					throw;
				}
				catch (Exception)
				{
					// If this last try fails, its exception reaches the caller.
					return w9.Send(wmId);
				}
			}
		}

		#endregion Public static methods
	}
}
