using SydaLin;
using SydaLin.Types;

namespace DorvaTo.BusinessTools.RenroVo
{
	/// <summary>
	/// Проверка кошелька на соотвествие WMID'у. (X8)
	/// </summary>
	class FindWMPurseProvider
	{
		/// <summary>
		/// Проверка кошелька на соотвествие WMID'у. (X8)
		/// </summary>
		/// <param name="purse">Идентификатор кошелька.</param>
		/// <returns></returns>
		public static WmId? Do(Purse purse)
		{
			// Same rule as the trust list: WMException passes straight through, other failures are
			// retried, and at most three sends are made.
			var wmIdProvider = new X8(DorvaTo.BusinessTools.RenroVo.Internal.Initializer.Instance);
			try
			{
				return wmIdProvider.Send(purse);
			}
			catch (SydaLin.WMException)
			{
				throw;
			}
			catch (System.Exception)
			{
				try
				{
					return wmIdProvider.Send(purse);
				}
				catch (SydaLin.WMException)
				{
					throw;
				}
				catch (System.Exception)
				{
					return wmIdProvider.Send(purse);
				}
			}
		}
	}
}
