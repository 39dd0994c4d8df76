/*
 * Top-level response: a list of results plus a status string.
 */
using System.Collections.Generic;

namespace Data.PostCodeApi.Entities
{
    public class Root
    {
        public List<Result> results { get; set; }
        public string status { get; set; }
    }
}
