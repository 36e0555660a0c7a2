using SydaLin;
using SydaLin.Types;
using DorvaTo.BusinessTools.RenroVo.Internal;

namespace DorvaTo.BusinessTools.RenroVo
{
    static class FindWMPurseProvider
    {
        public static WmId? Do(Purse purse)
        {
            X4 x4 = new X4(Initializer.Instance);
            WmId? result = x4.Send(purse);
            return result;
        }
    }
}
