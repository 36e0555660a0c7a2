/*
 * Gets an X11 result for a WmId through the shared Initializer. It tries up to three times, and a
 * WMException is rethrown at once.
 */
using System;
using SydaLin;
using SydaLin.Types;

namespace DorvaTo.BusinessTools.RenroVo
{
	internal class GetWMPassportProvider
	{
		#region Public static methods

		public static Certificate? Get(WmId wmId)
		{
			X11 w11 = new X11(RenroVo.Internal.Initializer.Instance);

			try
			{
				return w11.Send(wmId);
			}
			catch (WMException)
			{
				throw;
			}
			catch (Exception)
			{
				try
				{
					return w11.Send(wmId);
				}
				catch (WMException)
				{
					throw;
				}
				catch (Exception)
				{
					// The third attempt is not guarded, so its exception reaches the caller.
					return w11.Send(wmId);
				}
			}
		}

		#endregion Public static methods
	}
}
