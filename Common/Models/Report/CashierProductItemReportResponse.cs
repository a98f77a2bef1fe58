/*
 * One product row of a cashier report: the name with Count and CountCanceled.
 */
namespace Common.Models.Report
{
    public class CashierProductItemReportResponse
    {
        public string ProductName { get; set; }
        public int Count { get; set; }
        public int CountCanceled { get; set; }
    }
}
