/*
 * One lookup result: its address parts, formatted address, geometry, place identifier and type
 * tags, kept as plain lists and strings.
 */
using System.Collections.Generic;

namespace Data.PostCodeApi.Entities
{
    public class Result
    {
        public List<AddressComponent> address_components { get; set; }
        public string formatted_address { get; set; }
        public Geometry geometry { get; set; }
        public string place_id { get; set; }
        public List<string> types { get; set; }
    }
}
