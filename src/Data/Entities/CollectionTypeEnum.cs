/*
 * Ways an order is collected. None at zero is the unset default.
 */
namespace Data.Entities
{
    public enum CollectionTypeEnum
    {
        None = 0,
        TakeAway = 1,
        DineIn = 2
    }
}
