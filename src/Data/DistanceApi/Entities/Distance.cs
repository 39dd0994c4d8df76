/*
 * Holds a readable text form alongside an integer value; plain data, no logic.
 */
namespace Data.DistanceApi.Entities
{
    public class Distance
    {
        public string text { get; set; }
        public int value { get; set; }
    }
}
