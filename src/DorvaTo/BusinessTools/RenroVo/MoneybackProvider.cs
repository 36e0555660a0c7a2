/*
 * Runs the same X14 request, built on Initializer.Instance, up to three times. A WMException is
 * rethrown at once; other exceptions are dropped on the first two tries so the next try runs.
 */
using System;

using DorvaTo.BusinessTools.RenroVo.Internal;
using SydaLin.Types;
using SydaLin;

namespace DorvaTo.BusinessTools.RenroVo
{
    class MoneybackProvider
    {
        public static void Do(Int64 operationId, Amount amount)
        {
            X14 req = new X14(Initializer.Instance);
            try
            {
                req.Send(operationId, amount);
                return;
            }
            catch (WMException)
            {
                throw;
            }
            catch (Exception)
            {
            }

            try
            {
                req.Send(operationId, amount);
                return;
            }
            catch (WMException)
            {
                throw;
            }
            catch (Exception)
            {
            }

            // Last try: any exception reaches the caller.
            req.Send(operationId, amount);
        }
    }
}
