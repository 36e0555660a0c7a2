/*
 * Fetches the Trust list for a WMID through one X15a request object, tried up to three times: a
 * WMException is rethrown at once, other exceptions are dropped on the first two tries, and the
 * third try's result or exception goes to the caller.
 */
using System;
using System.Collections.Generic;

using DorvaTo.BusinessTools.RenroVo.Internal;
using SydaLin.Types;
using SydaLin;

namespace DorvaTo.BusinessTools.RenroVo
{
    static class Trust1Provider
    {
        public static List<Trust> Get(WmId wmId)
        {
            X15a req = new X15a(Initializer.Instance);
            try
            {
                return req.Send(wmId);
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
                return req.Send(wmId);
            }
            catch (WMException)
            {
                throw;
            }
            catch (Exception)
            {
            }

            return req.Send(wmId);
        }
    }
}
