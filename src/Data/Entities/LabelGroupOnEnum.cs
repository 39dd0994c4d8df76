/*
 * Label grouping choices. Printer is zero and the default; Category is one.
 */
namespace Data.Entities
{
    public enum LabelGroupOnEnum
    {
        Printer = 0,
        Category = 1
    }
}
