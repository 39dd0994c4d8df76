/*
 * Duration as display text plus an integer value; no logic or validation.
 */
namespace Data.DistanceApi.Entities
{
    public class Duration
    {
        public string text { get; set; }
        public int value { get; set; }
    }
}
