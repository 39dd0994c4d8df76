/*
 * Order states with Description labels. Finished is zero, so an unset status reads as Finished.
 */
using System.ComponentModel;

namespace Data.Entities
{
    public enum OrderStatusEnum
    {
        [Description("Finished")]
        Finished = 0,

        [Description("Pending Delivery")]
        PendingDelivery = 1,

        [Description("Assigned To Driver")]
        AssignedToDriver = 2,

        [Description("Paid")]
        Paid = 3,

        [Description("Pending Collection")]
        PendingCollection = 4,

        [Description("Reserved")]
        Reserved = 5,

        /// <summary>
        /// All is set to 100, well clear of the state values zero to five.
        /// </summary>
        [Description("All")]
        All = 100
    }
}
