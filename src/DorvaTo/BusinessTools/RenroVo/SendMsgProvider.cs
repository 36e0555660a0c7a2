/*
 * Sends a message to a WmId through X6 and the shared Initializer. It tries up to three times and
 * rethrows a WMException without retrying.
 */
using System;
using SydaLin;
using SydaLin.Types;

namespace DorvaTo.BusinessTools.RenroVo
{
	[System.Diagnostics.DebuggerNonUserCode]
	internal static class SendMsgProvider
	{
		#region Public static methods

		public static void Send(WmId wmId, string caption, string text)
		{
			// An empty caption is replaced with "None", while empty text is rejected.
			if (string.IsNullOrEmpty(caption))
				caption = "None";

			if (string.IsNullOrEmpty(text))
				throw new ArgumentNullException("text");

			X6 w6 = new X6(RenroVo.Internal.Initializer.Instance);

			try
			{
				w6.Send(wmId, caption, text);
			}
			catch (WMException)
			{
				throw;
			}
			catch (Exception)
			{
				try
				{
					w6.Send(wmId, caption, text);
				}
				catch (WMException)
				{
					throw;
				}
				catch (Exception)
				{
					// Failures here are not caught.
					w6.Send(wmId, caption, text);
				}
			}
		}

		#endregion Public static methods
	}
}
