/*
 * A product Name in the language given by LanguageCode.
 */
using System.Text.Json.Serialization;

namespace Common.Models.Product
{
    public class ProductTranslation
    {
        public string LanguageCode { get; set; }
        public string Name { get; set; }
    }
}
