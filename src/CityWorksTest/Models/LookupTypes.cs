/*
 * Plain data holders for lookup results with no logic of their own; only StatusArrayList creates
 * its collection up front.
 */
namespace CityWorksTest.Models
{
    using Newtonsoft.Json;
    using System.Collections.Generic;

    public class StatusArrayList
    {
        public StatusArrayList()
        {
            Status = new List<string>();
        }

        public List<string> Status { get; set; }
    }

    public class ValueList
    {
        /// <summary>
        /// Not initialized, so a new ValueList has a null Value array and Status 0.
        /// </summary>
        public string[] Value { get; set; }

        public int Status { get; set; }

        public string Message { get; set; }
    }

    public class CodeStatus
    {
        public string Code { get; set; }

        public string Description { get; set; }

        public string CodeType { get; set; }

        public bool IsActive { get; set; }
    }
}
