/*
 * Customer data sent in a request: tax id and its type, address, country, and a separate recipient
 * block flagged by HasOtherRecipment.
 */
using System;

namespace Common.Models;

[Serializable]
public class CustomerRequest
{
    /// <summary>
    /// Nullable, so a request can come without an existing customer id.
    /// </summary>
    public long? Id { get; set; }

    public string Nip { get; set; }
    public string Name { get; set; }
    public string Zip { get; set; }
    public string City { get; set; }
    public string Address { get; set; }
    public string RecipmentName { get; set; }
    public string RecipmentZip { get; set; }
    public string RecipmentCity { get; set; }
    public string RecipmentAddress { get; set; }
    public bool HasOtherRecipment { get; set; }
    public string Country { get; set; }
    public string RecipmentCountry { get; set; }

    public TaxIdTypes? TaxIdType { get; set; }
}
