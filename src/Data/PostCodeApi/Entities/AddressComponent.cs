/*
 * Holds one address part in long and short forms, with its type tags.
 */
using System.Collections.Generic;

namespace Data.PostCodeApi.Entities
{
    public class AddressComponent
    {
        public string long_name { get; set; }
        public string short_name { get; set; }
        public List<string> types { get; set; }
    }
}
