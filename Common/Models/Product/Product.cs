/*
 * A sellable product that stores only its gross Brutto price and a Vat. Netto and VatValue are
 * worked out from these on every read.
 */
using Common.Models.Photo;

namespace Common.Models.Product
{
    public class Product
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int Order { get; set; }
        public string Pkwiu { get; set; }
        public decimal Brutto { get; set; }
        public decimal Netto => Brutto - VatValue;
        /// <summary>
        /// Takes the tax out of the gross price: 123.00 at Value 23 gives 123 / 1.23 * 0.23 =
        /// 23.00, so Netto is 100.00. Rounding is to two places with midpoint-to-even, so 10.00 at
        /// 8 gives 0.74. A null Vat or Value counts as 0, which makes Netto equal Brutto.
        /// </summary>
        public decimal VatValue => Math.Round(Brutto / (1 + (Vat?.Value / 100 ?? 0)) * (Vat?.Value / 100 ?? 0), 2);
        public CropTemplate CropTemplate { get; set; }
        public string Color { get; set; }
        public ProductType ProductType { get; set; }
        public Vat Vat { get; set; }
        public IList<OverlayText> Texts { get; set; }
        public IList<ProductDiscountInfo> DiscountInfo { get; set; }
        public IList<ProductTranslation> Translations { get; set; }
    }
}
