/*
 * Kitchen receipt sizes: Small is zero, Medium is one, and Large jumps explicitly to three,
 * leaving two unused.
 */
using System.ComponentModel;

namespace Data.Entities
{
    public enum KitchenReceiptSizeEnum
    {
        [Description("Small")]
        Small,
        [Description("Medium")]
        Medium,
        [Description("Large")]
        Large = 3
    }
}
