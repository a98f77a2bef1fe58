/*
 * Gross-to-net VAT helpers where vat is a percent.
 */
namespace Common.Utils;

public static class Util
{
    public static decimal BruttoToNetto(decimal brutto, decimal vat)
    {
        var vat_per = vat/100;
        // Rounds the VAT part to 2 places: brutto 10 with vat 23 gives 10/1.23*0.23=1.8699,
        // rounded to 1.87, so netto is 8.13.
        var v = decimal.Round((brutto / (decimal.One + vat_per)) * vat_per, 2);
        var netto = brutto - v;
        return netto;
    }
    public static decimal GetVatValue(decimal brutto, decimal vat)
    {
        var vat_per = vat/100;
        var v = decimal.Round(brutto / (decimal.One + vat_per) * vat_per, 2);

        return v;
    }
}
