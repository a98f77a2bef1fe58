/*
 * Carries a photo session's number, date, photo count, QR code and QR code PIN. QRCodeReceived and
 * both QR timestamps are nullable, so "not known yet" stays distinct from false or a default date.
 */
using Common.Models.List;

namespace Common.Models.Photo
{
    [Serializable]
    public class SendSessionRequest
    {
        public int Id { get; set; }
        public int Number { get; set; }
        public DateTime Date { get; set; }
        public int CountPhotos { get; set; }
        public string QrCode { get; set; }
        public string QrCodePin { get; set; }

        public bool? QRCodeReceived { get; set; }

        public DateTime? PrintedQrAt { get; set; }
        public DateTime? ReceivedQrAt { get; set; }
    }
}
