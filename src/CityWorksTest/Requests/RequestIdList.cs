/*
 * Holds request ids as strings, in a list the constructor creates empty.
 */
using System.Collections.Generic;

namespace CityWorksTest.Models
{
    public class RequestIdList
    {
        public RequestIdList()
        {
            RequestIds = new List<string>();
        }
        public List<string> RequestIds { get; set; }
    }
}
