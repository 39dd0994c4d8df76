/*
 * Same text-and-value pair shape as Duration, for the in-traffic duration; plain data.
 */
namespace Data.DistanceApi.Entities
{
    public class DurationInTraffic
    {
        public string text { get; set; }
        public int value { get; set; }
    }
}
