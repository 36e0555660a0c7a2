/*
 * Fetches incoming invoices for a WMID over a time range through X10, with retries. A WMException
 * is rethrown at once. Any other exception leads to a second identical call, and if that also
 * fails with something other than a WMException, a third call whose exception reaches the caller.
 */
using System;
using System.Collections.Generic;
using SydaLin;
using SydaLin.Types;
using DorvaTo.BusinessTools.RenroVo.Internal;

namespace DorvaTo.BusinessTools.RenroVo
{
    class InInvoicesProvider
    {
        public static List<InInvoice> Get(WmId wmId, DateTime startTime, DateTime finishTime)
        {
            X10 x10 = new X10(Initializer.Instance);
            try
            {
                return x10.Send(wmId, startTime, finishTime);
            }
            catch (WMException)
            {
                throw;
            }
            catch (Exception)
            {
                try
                {
                    return x10.Send(wmId, startTime, finishTime);
                }
                catch (WMException)
                {
                    throw;
                }
                catch (Exception)
                {
                    return x10.Send(wmId, startTime, finishTime);
                }
            }
        }
    }
}
