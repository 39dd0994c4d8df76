/*
 * Order layout orientation. Horizontal is zero, and Vertical follows implicitly as one.
 */
namespace Data.Entities
{
    public enum OrderLayoutEnum
    {
        Horizontal = 0,
        Vertical
    }
}
