/*
 * Sends an invoice through X1 with the shared Initializer.Instance, making up to three identical
 * attempts. Any exception from the first or second call triggers another call with the same
 * arguments, including the same orderId, and only the third call's exception reaches the caller.
 */
using System;
using SydaLin;
using SydaLin.Types;
using DorvaTo.BusinessTools.RenroVo.Internal;

namespace DorvaTo.BusinessTools.RenroVo
{
    static class InvoiceProvider
    {
        public static long Send(long orderId, WmId wmId, Purse purse, Amount amount, 
            string description, string address, byte period, byte expiration)
        {
            X1 x1 = new X1(Initializer.Instance);
            try
            {
                return x1.Send(orderId, wmId, purse, amount, description, address, period, expiration);
            }
            catch (Exception)
            {
                try
                {
                    return x1.Send(orderId, wmId, purse, amount, description, address, period, expiration);
                }
                catch (Exception)
                {
                    return x1.Send(orderId, wmId, purse, amount, description, address, period, expiration);
                }
            }
        }
    }
}
