/*
 * Avalonia binding converter that turns a byte array into a Bitmap in one direction only;
 * converting back throws NotSupportedException.
 */
using System;
using System.Globalization;
using System.IO;
using Avalonia;
using Avalonia.Data.Converters;
using Avalonia.Media;
using Avalonia.Media.Imaging;

namespace PhotoPresentation.Converters
{
    public class ByteArrayToBitmapImageConverter : IValueConverter
    {
        public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
        {
            // Any value that is not a byte array, including null, yields null rather than an
            // error.
            if (value is not byte[] byteArray)
                return null;

            // The stream wraps the array and is disposed once the Bitmap has been constructed from
            // it.
            using var ms = new MemoryStream(byteArray);
            return new Bitmap(ms);
        }
    }
}
