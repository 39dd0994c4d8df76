/*
 * Label sizes with implicit values, Small zero and Medium one, each with a Description text.
 */
using System.ComponentModel;

namespace Data.Entities
{
    public enum LabelSizeEnum
    {
        [Description("Small")]
        Small,
        [Description("Medium")]
        Medium
    }
}
