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
            // The amount goes through decimal and back, and the converted value, not the argument,
            // is sent.
            Amount result2_AmountExp = (Amount)(decimal)amount;
            X2 x2 = new X2(Initializer.Instance);
            long result = x2.Send(
                pursesrc,
                pursedest,
                result2_AmountExp,
                period,
                pCode,
                desc,
                invId);
            return result;
        }
    }
}
