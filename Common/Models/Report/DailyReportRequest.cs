/*
 * Requests the report for one Date, with AllCashiers as a flag for the cashier scope.
 */
namespace Common.Models.Report
{
    /// <summary>
    /// For CashRegister
    /// </summary>
    [Serializable]
    public class DailyReportRequest
    {
        public DateTime Date { get; set; }
        public bool AllCashiers { get; set; }
    }
}
