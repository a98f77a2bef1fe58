/*
 * Unit tests of Common helpers, each checking fixed inputs against expected outputs. They cover
 * the field validators, VAT taken out of gross prices, token round trips and refusals, the
 * last-value cache and its change callback, the wire serializer, enum description conversion, and
 * NetMQ message building and parsing. No server is involved.
 */
using System.ComponentModel;
using Common;
using Common.Auth;
using Common.Helpers;
using Common.Models.Product;
using Common.Utils;
using Common.Validators;
using JWT.Exceptions;

namespace PhotoPresentation.Tests;

public class CommonTests
{
    [Fact]
    public void Validators_AcceptValidAndEmptyRefuseInvalid()
    {
        // Only the dashed form is given as valid; empty input passes, as blank PESEL and null IBAN
        // input do below.
        Assert.True(CustomValidators.NipValidator("526-025-02-74"));
        Assert.False(CustomValidators.NipValidator("5260250275"));
        Assert.True(CustomValidators.NipValidator(""));
        Assert.True(CustomValidators.PESELValidator("44051401359"));
        Assert.True(CustomValidators.PESELValidator("02231500007"));
        Assert.False(CustomValidators.PESELValidator("02331500000"));
        // Same digits as the first valid value except the last, so a single changed digit is
        // refused.
        Assert.False(CustomValidators.PESELValidator("44051401358"));
        Assert.True(CustomValidators.PESELValidator(" "));
        Assert.True(CustomValidators.IbanValidator("PL61109010140000071219812874"));
        // The IBAN is accepted with or without its PL prefix; changing the last digit makes it
        // fail.
        Assert.True(CustomValidators.IbanValidator("61109010140000071219812874"));
        Assert.False(CustomValidators.IbanValidator("PL61109010140000071219812875"));
        Assert.True(CustomValidators.IbanValidator(null));
    }

    [Fact]
    public void Vat_IsTakenOutOfGrossPrice()
    {
        // Worked split: 123.00 gross at 23 percent is 123.00 / 1.23 = 100.00 net, leaving 23.00
        // VAT.
        Assert.Equal(100.00m, Util.BruttoToNetto(123.00m, 23));
        Assert.Equal(23.00m, Util.GetVatValue(123.00m, 23));
        var product = new Product { Brutto = 12.30m, Vat = new Vat { Value = 23 } };
        Assert.Equal(2.30m, product.VatValue);
        Assert.Equal(10.00m, product.Netto);
        // A product without a Vat object gives zero VAT instead of throwing.
        Assert.Equal(0m, new Product { Brutto = 5m }.VatValue);
    }

    [Fact]
    public void TokenManager_RoundTripsUserAndDevice()
    {
        var manager = new TokenManager("sekret", 10);

        Assert.Equal("jan", manager.VerifyToken(manager.GenerateToken(new User { Username = "jan", CashId = 2 })).Username);
        var device = manager.VerifyDeviceToken(manager.GenerateToken(new AuthDevice { Username = "ekran1", DeviceId = 7, DeviceType = DeviceType.Display }));
        Assert.Equal(7, device.DeviceId);
        Assert.Equal(DeviceType.Display, device.DeviceType);
    }

    [Fact]
    public void TokenManager_RefusesOtherSecretAndExpiredToken()
    {
        var manager = new TokenManager("sekret", 10);
        var token = manager.GenerateToken(new AuthDevice { Username = "ekran1" });

        // Verification throws on a wrong secret or an expired token rather than returning null; a
        // lifetime of -1 makes the token expired as soon as it is made.
        Assert.Throws<SignatureVerificationException>(() => new TokenManager("inny", 10).VerifyDeviceToken(token));
        Assert.Throws<TokenExpiredException>(() => manager.VerifyToken(manager.GenerateToken(new User { Username = "jan" }, -1)));
    }

    [Fact]
    public void LastValueCache_AddsUpdatesRemovesClearsAndReports()
    {
        var updates = new List<string>();
        var cache = new DefaultLastValueCache<string>(new[] { "t" }, (topic, key, value) => updates.Add($"{topic}/{key}={value}"));

        cache.AddOrUpdateOrRemove("t", "1", "a");
        cache.AddOrUpdateOrRemove("t", "1", "b");
        cache.AddOrUpdateOrRemove("t", "2", "c");
        // Topic other was not named when the cache was built, so it is neither stored nor
        // reported.
        cache.AddOrUpdateOrRemove("other", "1", "x");
        Assert.True(cache.TryGet("t", "1", out var value));
        Assert.Equal("b", value);
        Assert.False(cache.TryGet("other", "1", out _));

        cache.AddOrUpdateOrRemove("t", "3", "d");
        // A null value removes the key and reports the old value d; Remove reports b, while Clear
        // reports nothing, so the callback log ends with t/1=b.
        cache.AddOrUpdateOrRemove("t", "3", null);
        Assert.False(cache.TryGet("t", "3", out _));
        cache.Remove("t", "1");
        Assert.Equal(new[] { "2" }, cache.AllKeys("t"));
        cache.Clear("t");
        Assert.Empty(cache.AllKeys("t"));
        Assert.Equal(new[] { "t/1=a", "t/1=b", "t/2=c", "t/3=d", "t/3=d", "t/1=b" }, updates);
    }

    [Fact]
    public void WireSerializer_RoundTripsNotice()
    {
        var serializer = new WireSerializer();

        // Deserialize returns the concrete notice type without being told which type to expect.
        var notice = Assert.IsType<NewPhotoSessionsChanged>(serializer.Deserialize(serializer.Serialize(new NewPhotoSessionsChanged(12, UpdateStreamStatus.RefreshRequired))));

        Assert.Equal(12, notice.PhotoSessionId);
        Assert.Equal(UpdateStreamStatus.RefreshRequired, notice.Status);
    }

    [Fact]
    public void EnumDescriptionTypeConverter_GivesDescriptionNameOrEmpty()
    {
        Assert.Equal("Aparat", TypeDescriptor.GetConverter(typeof(DeviceType)).ConvertToString(DeviceType.Camera));
        Assert.Equal("KP", new EnumDescriptionTypeConverter(typeof(SaleDocumentTypes)).ConvertToString(SaleDocumentTypes.KP));
        // KP converts to KP, and an undefined value such as 99 converts to an empty string rather
        // than a number.
        Assert.Equal("", TypeDescriptor.GetConverter(typeof(DeviceType)).ConvertToString((DeviceType)99));
    }

    [Fact]
    public void NetMqMessage_CreateAndParse()
    {
        var message = NetMqMessageExtensions.CreateMessage("NewPhotoSessions", new byte[] { 1, 2 });
        // CreateMessage gives exactly two frames, topic and body, which Parse returns.
        Assert.Equal(2, message.FrameCount);
        message.Parse(out var body, out var topic);
        Assert.Equal("NewPhotoSessions", topic);
        Assert.Equal(new byte[] { 1, 2 }, body);

        var addressed = NetMqMessageExtensions.CreateMessage("t", Array.Empty<byte>());
        // A frame pushed in front is read back as the address by the three-output Parse.
        addressed.Push("adres");
        addressed.Parse(out body, out topic, out var address);
        Assert.Equal(("adres", "t"), (address, topic));
        Assert.Empty(body);

        // A null topic comes back as an empty string.
        NetMqMessageExtensions.CreateMessage(null, new byte[] { 3 }).Parse(out body, out topic);
        Assert.Equal(string.Empty, topic);
        Assert.Equal(new byte[] { 3 }, body);
    }
}
