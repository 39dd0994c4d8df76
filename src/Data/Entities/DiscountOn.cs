/*
 * Discount kinds: Percentage is one, and Amount follows implicitly as two.
 */
namespace Data.Entities
{
    public enum DiscountOn
    {
        Percentage = 1, Amount
    }
}
