/*
 * One discount rule: an optional CountFrom to CountTo range, a Discount amount, its Type and a
 * Code.
 */
using Common.Models.Product;

namespace Common.Models.Product
{
    public class ProductDiscountInfo
    {
        public int? CountFrom { get; set; }
        public int? CountTo { get; set; }
        public decimal Discount { get; set; }
        public ProductDiscountTypes Type { get; set; }
        public string Code { get; set; }
    }
}
