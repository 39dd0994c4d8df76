/*
 * Latitude and longitude pair held as doubles; plain data with no validation.
 */
namespace Data.PostCodeApi.Entities
{
    public class Location
    {
        public double lat { get; set; }
        public double lng { get; set; }
    }
}
