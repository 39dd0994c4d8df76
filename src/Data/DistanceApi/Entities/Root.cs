/*
 * Top-level response: origin and destination address lists, rows of elements, and an overall
 * status string.
 */
using System.Collections.Generic;

namespace Data.DistanceApi.Entities
{
    public class Root
    {
        public List<string> destination_addresses { get; set; }
        public List<string> origin_addresses { get; set; }
        public List<Row> rows { get; set; }
        public string status { get; set; }
    }
}
