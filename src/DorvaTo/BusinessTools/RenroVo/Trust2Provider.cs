using DorvaTo.BusinessTools.RenroVo.Internal;
using SydaLin;
using SydaLin.Types;

namespace DorvaTo.BusinessTools.RenroVo
{
	/// <summary>
	/// Способ отсылки запроса \ получения ответа
	/// </summary>
	static class Trust2Provider
	{
		#region Methods

		/// <summary>
		/// Список целей сертификата, наложенных на идентификатор.
		/// </summary>
		/// <param name="wmId">Идентификатор.</param>
		/// <returns></returns>
		public static System.Collections.Generic.List<Trust> Get(WmId wmId)
		{
			// WMException is rethrown at once. Any other failure is retried, so at most three
			// sends are made and an exception from the third send propagates.
			var trustProvider = new X15b(Initializer.Instance);
			try
			{
				return trustProvider.Send(wmId);
			}
			catch (SydaLin.WMException)
			{
				throw;
			}
			catch (System.Exception)
			{
				try
				{
					return trustProvider.Send(wmId);
				}
				catch (SydaLin.WMException)
				{
					throw;
				}
				catch (System.Exception)
				{
					return trustProvider.Send(wmId);
				}
			}
		}

		#endregion
	}
}
