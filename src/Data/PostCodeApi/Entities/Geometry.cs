/*
 * Groups a point location, its precision label, and two corner-defined rectangles.
 */
namespace Data.PostCodeApi.Entities
{
    public class Geometry
    {
        public Bounds bounds { get; set; }
        public Location location { get; set; }
        public string location_type { get; set; }
        public Viewport viewport { get; set; }
    }
}
