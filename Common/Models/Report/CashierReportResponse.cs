/*
 * A cashier's report for a date: the cashier, cash register, cash, non-cash and canceled amounts,
 * transaction counts and product rows. Every instance shares the constant Key
 * "CashierReportResponse". Products starts as an empty list.
 */
namespace Common.Models.Report
{
    public class CashierReportResponse : ResponseData
    {
        public override string Key => "CashierReportResponse";
        public PersonResponse Cashier { get; set; }
        public CashResponse Cash { get; set; }
        public DateTime Date { get; set; }
        public decimal CashAmount { get; set; }
        public decimal NonCashAmount { get; set; }
        public decimal CanceledAmount { get; set; }
        public int TransactionCount { get; set; }
        public int CanceledCount { get; set; }
        public IList<CashierProductItemReportResponse> Products { get; set; } = new List<CashierProductItemReportResponse>();
    }
}
