/*
 * Passes a transfer straight to X2's Send with the shared Initializer.Instance and returns its
 * long result. No exception is caught here, so any failure goes directly to the caller.
 */
using SydaLin;
using SydaLin.Types;
using DorvaTo.BusinessTools.RenroVo.Internal;

namespace DorvaTo.BusinessTools.RenroVo
{
    [System.Diagnostics.DebuggerNonUserCode]
    static class TranProvider
    {
        public static long Send(Purse pursesrc, Purse pursedest, Amount amount,
            byte period, string pCode, string desc, long invId)
        {
            X2 x2 = new X2(Initializer.Instance);
            return x2.Send(
                pursesrc,
                pursedest,
                amount,
                period,
                pCode,
                desc,
                invId);
        }
    }
}
