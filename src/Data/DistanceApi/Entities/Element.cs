/*
 * One cell of the response: distance, duration, in-traffic duration and a status string, none
 * validated.
 */
namespace Data.DistanceApi.Entities
{
    public class Element
    {
        public Distance distance { get; set; }
        public Duration duration { get; set; }
        public DurationInTraffic duration_in_traffic { get; set; }
        public string status { get; set; }
    }
}
