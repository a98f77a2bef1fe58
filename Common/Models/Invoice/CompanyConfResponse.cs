/*
 * Company details as returned inside an invoice, with the same fields as CompanyData minus the Id
 * and no logic.
 */
namespace Common.Models.Invoice;

public class CompanyConfResponse
{
    public string Name { get; set; }
    public string Nip { get; set; }
    public string City { get; set; }
    public string Address { get; set; }
    public string Nrb { get; set; }
    public string Zip { get; set; }
    public string Phone { get; set; }
    public string BankName { get; set; }
    public string Fax { get; set; }
    public string AttentionsVat { get; set; }
    public string Rodo { get; set; }
}
