/*
 * Product kinds: None is zero and the default, and Miscellaneous is one.
 */
namespace Data.Entities
{
    public enum ProductTypeEnum
    {
        None = 0,
        Miscellaneous = 1
    }
}
