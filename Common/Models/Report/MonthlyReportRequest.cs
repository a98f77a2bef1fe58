/*
 * Requests a month's report by Year and Month, with AllCashiers as a scope flag. Month is a plain
 * int, so this type enforces no range.
 */
using System.ComponentModel.DataAnnotations;

namespace Common.Models.Report
{
    /// <summary>
    /// For CashRegister
    /// </summary>
    [Serializable]
    public class MonthlyReportRequest
    {
        public int Year { get; set; }
        public int Month { get; set; }
        public bool AllCashiers { get; set; }
    }
}
