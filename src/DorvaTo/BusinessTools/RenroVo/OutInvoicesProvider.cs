/*
 * Fetches outgoing invoices for a purse over a time range through X4, retrying failures that are
 * not server errors. Up to three attempts are made. A WMException, the server-reported error, is
 * rethrown at once. A third failure of any other kind propagates to the caller.
 */
using System;
using System.Collections.Generic;
using DorvaTo.BusinessTools.RenroVo.Internal;
using SydaLin;
using SydaLin.Types;

namespace DorvaTo.BusinessTools.RenroVo
{
	/// <summary>
	/// Обеспечивает работу с исходящими счетами
	/// </summary>
	/// <remarks>Взаимодействует с сервером DorvaTo через X4</remarks>
	internal class OutInvoicesProvider
	{
		public static List<OutInvoice> Get(Purse purse, DateTime startTime, DateTime finishTime)
        {
            X4 x4 = new X4(Initializer.Instance);
			try
			{
                return x4.Send(purse, startTime, finishTime);
			}
			catch(WMException) {throw;}
			catch(Exception)
			{
				try
				{
                    return x4.Send(purse, startTime, finishTime);
				}
				catch(WMException) { throw; }
				catch(Exception)
				{
                    return x4.Send(purse, startTime, finishTime);
				}
			}
        }
    }
}
