/*
 * Reading modes with Description labels: None, at zero, is labelled as a real-time gage reading,
 * and Max, Min and TIR are hold modes. The name matches Data.Entities.CategoryTypeEnum, but this
 * enum is a separate type in another namespace.
 */
using System.ComponentModel;


namespace Ixviro.Models
{
    public enum CategoryTypeEnum
    {
        [Description("Gage Real-time Reading")]
        None = 0,
        [Description("Max Hold")]
        Max = 1,
        [Description("Min Hold")]
        Min = 2,
        [Description("TIR Hold")]
        TIR = 3
    }
}
