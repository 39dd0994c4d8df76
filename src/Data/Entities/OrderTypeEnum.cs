/*
 * Order kinds with Description labels. All is zero and therefore the default, and the four
 * concrete kinds are numbered one to four.
 */
using System.ComponentModel;

namespace Data.Entities
{
    public enum OrderTypeEnum
    {
        [Description("All")]
        All = 0,

        [Description("Take-Away")]
        TakeAway = 1,

        [Description("Delivery")]
        Delivery = 2,

        [Description("Collection")]
        Collection = 3,

        [Description("Eat-In")]
        EatIn = 4,
    }
}
