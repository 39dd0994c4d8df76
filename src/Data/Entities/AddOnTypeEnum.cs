/*
 * Add-on kinds numbered in steps of ten, with All set apart at 100.
 */
namespace Data.Entities
{
    public enum AddOnTypeEnum
    {
        Crust = 10,

        Base = 20,

        Topping = 30,

        Dressing = 40,

        Custom = 50,

        All = 100,
    }
}
