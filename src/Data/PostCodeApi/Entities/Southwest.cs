/*
 * Southwest corner coordinates, latitude and longitude as doubles; no logic.
 */
namespace Data.PostCodeApi.Entities
{
    public class Southwest
    {
        public double lat { get; set; }
        public double lng { get; set; }
    }
}
