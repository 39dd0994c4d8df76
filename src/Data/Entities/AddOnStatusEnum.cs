/*
 * Kinds of add-on relation to an item. Each Description holds a short text label, such as "+" for
 * Yes.
 */
using System.ComponentModel;

namespace Data.Entities
{
    public enum AddOnStatusEnum
    {
        [Description("None")]
        None = 0,

        [Description("+")]
        Yes = 1,

        [Description("No")]
        No = 2,


        [Description("Extra")]
        Extra = 3,


        [Description("1st Half")]
        FirstHalf = 4,
        [Description("2nd Half")]
        SecondHalf = 5,

        /// <summary>
        /// Custom is the only member with an empty Description, so any text read from that
        /// attribute is blank for it.
        /// </summary>
        [Description("")]
        Custom = 6,

        [Description("Only")]
        Only = 7,

        [Description("Free")]
        Free = 8,

        [Description("Less")]
        Less = 9
    }
}
