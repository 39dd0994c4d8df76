/*
 * One row of the response, holding its list of elements in order.
 */
using System.Collections.Generic;

namespace Data.DistanceApi.Entities
{
    public class Row
    {
        public List<Element> elements { get; set; }
    }
}
