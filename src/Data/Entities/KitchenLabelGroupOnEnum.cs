/*
 * Kitchen label grouping choices. Printer is zero and so is the default when unset.
 */
namespace Data.Entities
{
    public enum KitchenLabelGroupOnEnum
    {
        Printer = 0,
        Category = 1,
        Product = 2
    }
}
