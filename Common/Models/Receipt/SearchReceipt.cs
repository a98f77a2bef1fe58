/*
 * Paged receipt search. Every filter, From, To, Number, ShowOnlyMy, Nip and PaymentMethod, is
 * nullable or a reference, so each can be left unset.
 */
using Common.Models.List;

namespace Common.Models.Receipt
{
    [Serializable]
    public class SearchReceipt : SearchBaseRequest
    {
        public DateTime? From { get; set; }
        public DateTime? To { get; set; }
        public string Number { get; set; }
        public bool? ShowOnlyMy { get; set; }
        public string Nip { get; set; }
        public PaymentMethods? PaymentMethod { get; set; }
    }
}
