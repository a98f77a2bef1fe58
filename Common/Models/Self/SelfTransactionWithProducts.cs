/*
 * Returns a self-service transaction with its photo session, device, status, number and creation
 * time. It also carries the captured photos and the products that can be ordered. Key is Id as
 * text.
 */
using System.Drawing;
using Common.Models.Product;

namespace Common.Models.Self
{
    public class SelfTransactionWithProducts : ResponseData
    {
        public override string Key => Id.ToString();
        public long Id { get; set; }
        public int PhotoSessionId { get; set; }
        public int DeviceId { get; set; }
        public PhotoSessionStatus Status { get; set; }
        public int Number { get; set; }
        public DateTime CreatedAt { get; set; }
        public ICollection<SelfTransactionPhoto> Photos { get; set; } = new List<SelfTransactionPhoto>();
        /// <summary>
        /// Written as Product.Product because, inside Common.Models, the bare name Product finds
        /// the Common.Models.Product namespace before the using directive's class.
        /// </summary>
        public ICollection<Product.Product> Products { get; set; } = new List<Product.Product>();
    }

    public class SelfTransactionPhoto
    {
        public long Id { get; set; }
        public int Index { get; set; }
        public DateTime CreatedAt { get; set; }

        /// <summary>
        /// Starts at 1, so a photo with no set ratio reads as 1 and never as 0.
        /// </summary>
        public double Ratio { get; set; } = 1;
        /// <summary>
        /// A System.Drawing float rectangle; left unset, it is all zeros.
        /// </summary>
        public RectangleF Crop { get; set; }
        public byte[] Data { get; set; }
    }
}
