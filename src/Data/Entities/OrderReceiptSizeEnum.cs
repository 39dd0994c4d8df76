/*
 * Order receipt sizes numbered zero to two, each with a Description label. Default is the zero
 * value.
 */
using System.ComponentModel;

namespace Data.Entities
{
    public enum OrderReceiptSizeEnum
    {
        [Description("Default")]
        Default = 0,

        [Description("Custom 1")]
        Custom1 = 1,

        [Description("Large")]
        Large = 2
    }
}
