/*
 * Viewport rectangle from northeast and southwest corners; plain data without logic.
 */
namespace Data.PostCodeApi.Entities
{
    public class Viewport
    {
        public Northeast northeast { get; set; }
        public Southwest southwest { get; set; }
    }
}
