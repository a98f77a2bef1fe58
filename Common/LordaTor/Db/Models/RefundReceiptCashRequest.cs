using System;

namespace LordaTor.Db.Models;

[Serializable]
public class RefundReceiptCashRequest
{
    public long ReceiptId { get; set; } // ID paragonu, z którego następuje zwrot
    public decimal CashAmount { get; set; } // Kwota zwrotu w gotówce
    public string Description { get; set; } // Opcjonalne dodatkowe uwagi
}
