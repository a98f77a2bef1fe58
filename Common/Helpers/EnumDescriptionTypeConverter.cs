/*
 * Converts enum values to their DescriptionAttribute text when the target is string. It falls back
 * to the member name when there is no description, and leaves every other conversion, including
 * parsing from string, to EnumConverter.
 */
using System.ComponentModel;
using System.Reflection;

namespace Common.Helpers;

public class EnumDescriptionTypeConverter : EnumConverter
{
    public EnumDescriptionTypeConverter(Type type)
        : base(type)
    {
    }

    /// <summary>
    /// A null value, or an undefined number such as (DeviceType)7 whose ToString is "7" and has no
    /// matching field, yields an empty string rather than the number.
    /// </summary>
    public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type? destinationType)
    {
        if (destinationType == typeof(string))
        {
            if (value != null)
            {
                FieldInfo? fieldInfo = value.GetType().GetField(value.ToString());
                if (fieldInfo != null)
                {
                    var attributes = (DescriptionAttribute[])fieldInfo.GetCustomAttributes(typeof(DescriptionAttribute), false);
                    return attributes.Length > 0 && !string.IsNullOrEmpty(attributes[0].Description) ? attributes[0].Description : value.ToString();
                }
            }

            return string.Empty;
        }

        return base.ConvertTo(context, culture, value, destinationType);
    }
}
