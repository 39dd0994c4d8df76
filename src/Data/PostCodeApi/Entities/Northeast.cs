/*
 * Northeast corner coordinates, latitude and longitude as doubles; no logic.
 */
namespace Data.PostCodeApi.Entities
{
    public class Northeast
    {
        public double lat { get; set; }
        public double lng { get; set; }
    }
}
