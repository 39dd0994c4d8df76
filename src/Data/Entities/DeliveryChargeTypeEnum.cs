/*
 * Delivery charge methods numbered from one, so an unset zero matches no member, not even None.
 */
namespace Data.Entities
{
    public enum DeliveryChargeTypeEnum
    {
        None = 1,
        Fixed = 2,
        ByDistance = 3,
        ByPostCode = 4
    }
}
