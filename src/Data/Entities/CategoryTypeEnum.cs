/*
 * Two category kinds. None is zero, so it is the default of any unset field.
 */
namespace Data.Entities
{
    public enum CategoryTypeEnum
    {
        None = 0,


        Default = 1
    }
}
