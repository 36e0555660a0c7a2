namespace SydaLin.Types
{
    /// <summary>
    /// Состояние запроса
    /// </summary>
    public enum ReqState
    {
        /// <summary>
        /// Explicit values keep stored states matching their numbers.
        /// </summary>
        NotPaid = 0,
        PaidProtection = 1,
        Paid = 2,
        Refusal = 3
    }
}
