/*
 * Rectangle given by northeast and southwest corner points; plain data, no logic.
 */
namespace Data.PostCodeApi.Entities
{
    public class Bounds
    {
        public Northeast northeast { get; set; }
        public Southwest southwest { get; set; }
    }
}
