/*
 * Carries an address, an application number and integer-keyed custom field values; the constructor
 * creates the dictionary empty.
 */
using System.Collections.Generic;

namespace CityWorksTest.Models
{
    public class ServiceReq
    {
        public ServiceReq()
        {
            CustomFieldValues = new Dictionary<int, string>();

        }
        public string Address { get; set; }
        public string AppNum { get; set; }
        public Dictionary<int, string> CustomFieldValues { get; set; }
    }
}
