/*
 * Order preparation stages with Description labels. All is zero; Collected and ReadyToDispatch
 * take implicit values three and four after ReadyToDeliver at two.
 */
using System.ComponentModel;

namespace Data.Entities
{
    public enum OrderPrepareStatus
    {
        [Description("All")]
        All = 0,
        [Description("Preparing")]
        Preparing = 1,
        [Description("Ready")]
        ReadyToDeliver = 2,
        [Description("Collected")]
        Collected,

        [Description("Dispatching")]
        ReadyToDispatch
    }
}
