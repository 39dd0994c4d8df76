/*
 * Payment methods with explicit, non-contiguous values: one to five, Custom at 100, then 998, 999
 * and 1001.
 */
namespace Data.Entities
{
    public enum PaymentTypeEnum
    {
        Cash = 1,

        CreditCard = 2,

        Voucher = 3,

        Points = 4,

        NotPaid = 5,

        LoyaltySavings = 998,

        GiftCards = 999,

        AzpiralPoints = 1001,
        
        Custom = 100,
    }
}
