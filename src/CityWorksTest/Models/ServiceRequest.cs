/*
 * Holds one service request as plain settable properties with no validation or logic: identifiers,
 * codes, text fields, two doubles, a district, a linked work order id and a flag.
 */
namespace CityWorksTest.Models
{
    public class ServiceRequest
    {
        public int RequestId { get; set; }

        public int DomainId { get; set; }

        public string ProblemCode { get; set; }

        public string Details { get; set; }

        public string ReqCategory { get; set; }

        public string Description { get; set; }

        public double SRX { get; set; }

        public double SRY { get; set; }

        public string ProbDistrict { get; set; }

        public string WorkOrderId { get; set; }

        public bool WONeeded { get; set; }
    }
}
