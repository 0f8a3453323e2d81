/*
 * Data holders for one work order record and for lists of work order ids and template ids, with no
 * behavior beyond storing properties and creating lists. WorkOrder is a flat set of
 * auto-properties, so every value comes from whoever fills it in, and nothing here checks that
 * related fields such as costs, dates or cancel details agree. Value-type properties cannot be
 * empty: a field never set reads as 0, false or DateTime.MinValue, which looks the same as a real
 * zero. String properties read as null until assigned.
 */
namespace CityWorksTest.Models
{
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Every property is a public get/set with no validation, so callers may assign any value,
    /// including negative costs or an ActualFinishDate earlier than ActualStartDate.
    /// </summary>
    public class WorkOrder
    {
        public string WorkOrderId { get; set; }

        public int DomainId { get; set; }

        public int ProjectSid { get; set; }

        public string WOTemplateId { get; set; }

        public int WOCustFieldCatId { get; set; }

        public bool Unattached { get; set; }

        public string AssetGroup { get; set; }

        public string ApplyToEntity { get; set; }

        public string Supervisor { get; set; }

        public string RequestedBy { get; set; }

        public string Location { get; set; }

        public string AcctNum { get; set; }

        public int ContractorSid { get; set; }

        public bool UpdateMap { get; set; }

        public bool LegalBillable { get; set; }

        public bool ContrBillable { get; set; }

        public int CycleFrom { get; set; }

        public bool CreatedByCycle { get; set; }

        public string SourceWOId { get; set; }

        public string TransToWOId { get; set; }

        public string Description { get; set; }

        public string Priority { get; set; }

        /// <summary>
        /// Both coordinates default to 0.0, so a record whose location was never set cannot be told
        /// apart from one placed at the origin.
        /// </summary>
        public double WOXCoordinate { get; set; }

        public double WOYCoordinate { get; set; }

        public int NumDaysBefore { get; set; }

        public string WOAddress { get; set; }

        public string MapTemplateName { get; set; }

        public int WOMapScale { get; set; }

        public string InitiatedBy { get; set; }

        /// <summary>
        /// A new WorkOrder holds DateTime.MinValue here and in every other DateTime property until
        /// assigned, so comparing against DateTime.MinValue is the only way to spot an unset date.
        /// </summary>
        public System.DateTime InitiateDate { get; set; }

        public int CycleType { get; set; }

        public int CycleIntervalNum { get; set; }

        public string SubmitTo { get; set; }

        public int CycleIntervalUnit { get; set; }

        public string WOClosedBy { get; set; }

        public System.DateTime DateWOClosed { get; set; }

        public string ProjectName { get; set; }

        public System.DateTime DateSubmitTo { get; set; }

        public string SubmitToOpenBy { get; set; }

        public System.DateTime DateSubmitToOpen { get; set; }

        public System.DateTime FromDate { get; set; }

        public System.DateTime ProjStartDate { get; set; }

        public string WorkCompletedBy { get; set; }

        public System.DateTime ProjFinishDate { get; set; }

        public System.DateTime DateToBePrinted { get; set; }

        public int WOOoutput { get; set; }

        public System.DateTime ActualStartDate { get; set; }

        public System.DateTime ActualFinishDate { get; set; }

        public string MapPage { get; set; }

        public string Shop { get; set; }

        public string Status { get; set; }

        /// <summary>
        /// Cancel, CancelledBy, DateCancelled and CancelReason are set independently, so Cancel can
        /// be true while the others are still null or DateTime.MinValue.
        /// </summary>
        public bool Cancel { get; set; }

        public string CancelledBy { get; set; }

        public System.DateTime DateCancelled { get; set; }

        public System.DateTime ScheduleDate { get; set; }

        public string Category { get; set; }

        public string TileNo { get; set; }

        public System.DateTime DatePrinted { get; set; }

        public int Stage { get; set; }

        public int ExpenseType { get; set; }

        /// <summary>
        /// WOCost is stored on its own and is not computed from WOLaborCost, WOMatCost, WOEquipCost
        /// or WOPermitCost; for example, setting WOLaborCost to 50 leaves WOCost at 0.
        /// </summary>
        public double WOCost { get; set; }

        public double WOLaborCost { get; set; }

        public double WOMatCost { get; set; }

        public double WOEquipCost { get; set; }

        public double WOPermitCost { get; set; }

        public string CancelReason { get; set; }

        /// <summary>
        /// Text1 to Text20, Num1 to Num5 and Date1 to Date5 are general-purpose slots, and nothing
        /// in this class fixes what any of them holds.
        /// </summary>
        public string Text1 { get; set; }

        public string Text2 { get; set; }

        public string Text3 { get; set; }

        public string Text4 { get; set; }

        public string Text5 { get; set; }

        public string Text6 { get; set; }

        public string Text7 { get; set; }

        public string Text8 { get; set; }

        public string Text9 { get; set; }

        public string Text10 { get; set; }

        public double Num1 { get; set; }

        public double Num2 { get; set; }

        public double Num3 { get; set; }

        public double Num4 { get; set; }

        public double Num5 { get; set; }

        public System.DateTime Date1 { get; set; }

        public System.DateTime Date2 { get; set; }

        public System.DateTime Date3 { get; set; }

        public System.DateTime Date4 { get; set; }

        public System.DateTime Date5 { get; set; }

        public string District { get; set; }

        public string Resolution { get; set; }

        public int PrimaryContractId { get; set; }

        public string ContractorName { get; set; }

        public string ContractorWOId { get; set; }

        public string StreetName { get; set; }

        public double UnitsAccomplished { get; set; }

        public string UnitsAccompDesc { get; set; }

        public string LockedByDesktopUser { get; set; }

        public bool UnitsAccompDescLock { get; set; }

        public bool IsReactive { get; set; }

        public double Effort { get; set; }

        /// <summary>
        /// IsClosed is independent of Status, WOClosedBy and DateWOClosed, so setting one does not
        /// update the others.
        /// </summary>
        public bool IsClosed { get; set; }

        public string ActivityZone { get; set; }

        public string Text11 { get; set; }

        public string Text12 { get; set; }

        public string Text13 { get; set; }

        public string Text14 { get; set; }

        public string Text15 { get; set; }

        public string Text16 { get; set; }

        public string Text17 { get; set; }

        public string Text18 { get; set; }

        public string Text19 { get; set; }

        public string Text20 { get; set; }
    }

    public class WorkOrderIdList
    {
        /// <summary>
        /// Creating the list here lets callers Add ids straight after construction, though the
        /// public setter can still replace it with null.
        /// </summary>
        public WorkOrderIdList()
        {
            WorkOrderIds = new List<string>();
        }

        public List<string> WorkOrderIds { get; set; }
    }

    public class WOTemplateIdList
    {
        /// <summary>
        /// Same pattern as WorkOrderIdList: the template id list starts empty rather than null.
        /// </summary>
        public WOTemplateIdList()
        {
            WOTemplateIds = new List<string>();
        }

        public List<string> WOTemplateIds { get; set; }
    }
}
