/*
 * Picture stretch modes from zero to three. None is the unset default.
 */
namespace Data.Entities
{
    public enum PictureModeEnum
    {
        None = 0,
        Fill = 1,
        Uniform = 2,
        UniformToFill = 3
    }
}
