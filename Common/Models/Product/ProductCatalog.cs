/*
 * Returns all products and photo devices as one catalog under a constant Key.
 */
using Common.Models.List;

namespace Common.Models.Product
{
    public class ProductCatalog : ResponseData, IComparable<ProductCatalog>
    {
        public ICollection<Product> Products { get; set; }
        public ICollection<PhotoDevice> PhotoDevices { get; set; }
        public override string Key => "ProductCatalog";

        /// <summary>
        /// Compares by Key, which is the same for every catalog, so any two catalogs compare equal
        /// (0). A null other throws NullReferenceException.
        /// </summary>
        public int CompareTo(ProductCatalog other)
        {
            return string.Compare(Key, other.Key, StringComparison.Ordinal);
        }
    }
}
