/*
 * Turns a licence's XML text into its products, licence type and two optional expiry dates, and
 * declares the enums, the exception and the assembly attributes that go with it. LicenseData does
 * all of its reading in the constructor, and each missing or unreadable value ends up as null or
 * Unknown rather than an error. The two attributes store a product name and a build date on an
 * assembly, and their GetValue methods read them back through reflection.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Xml;

namespace Tordatia.Licensing.Base
{
    public enum LicenseTypes
    {
        Unknown,
        Evaluation,
        Full
    }

    public enum LicensingExceptionTypes
    {
        GenericException,
        UnableToCreateValidLicense
    }

    public class LicensingException : Exception
    {
        public LicensingException(LicensingExceptionTypes type, string message) : base(message)
        {
            ExceptionType = type;
        }

        public LicensingException(LicensingExceptionTypes type, string message, Exception inner) : base(message, inner)
        {
            ExceptionType = type;
        }

        public LicensingExceptionTypes ExceptionType { get; }
    }

    public class Product
    {
        public Product(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    /// <summary>
    /// The data section of a licence: the licensed products, the licence type and its expiry dates.
    /// Each value is read from the element (or attribute) of that name anywhere in the licence XML.
    /// </summary>
    public class LicenseData
    {
        public LicenseData(string licenseXml)
        {
            XmlDocument xml = new XmlDocument();
            xml.LoadXml(licenseXml);
            List<Product> products = new List<Product>();
            foreach (XmlNode node in xml.SelectNodes("//Product"))
            {
                // The name is looked up in this order: a Name attribute, then a Name child
                // element, then the node's own text. For example, <Product Name=" X "/> gives "X"
                // after Trim.
                string name = node.Attributes?["Name"]?.Value ?? node.SelectSingleNode("Name")?.InnerText ?? node.InnerText;
                products.Add(new Product(name.Trim()));
            }
            Products = products;
            SupportExpiry = ReadDate(xml, "SupportExpiry");
            LicenseExpiry = ReadDate(xml, "LicenseExpiry");
            // The parse ignores case, so "full" gives Full. A missing value or an unmatched one
            // makes TryParse return false and leaves type at its default, Unknown. A numeric
            // string such as "2" also parses.
            Enum.TryParse(ReadValue(xml, "LicenseType"), true, out LicenseTypes type);
            LicenseType = type;
        }

        public IEnumerable<Product> Products { get; }
        public DateTime? SupportExpiry { get; }
        public DateTime? LicenseExpiry { get; }
        public LicenseTypes LicenseType { get; }

        private static string ReadValue(XmlDocument xml, string name)
        {
            // The first matching element anywhere in the document wins over any attribute. The
            // result is null when neither an element nor an attribute has that name.
            return xml.SelectSingleNode("//" + name)?.InnerText ?? xml.SelectSingleNode("//@" + name)?.Value;
        }

        private static DateTime? ReadDate(XmlDocument xml, string name)
        {
            // A null or unparsable text yields null instead of throwing. The parse uses the
            // invariant culture, so the outcome does not depend on the machine's culture.
            return DateTime.TryParse(ReadValue(xml, name), CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime date) ? date : null;
        }
    }

    [AttributeUsage(AttributeTargets.Assembly)]
    public class AssemblyLicenseProductAttribute : Attribute
    {
        public AssemblyLicenseProductAttribute(string product)
        {
            Product = product;
        }

        public string Product { get; }

        public static string GetValue(Assembly assembly)
        {
            return assembly.GetCustomAttribute<AssemblyLicenseProductAttribute>()?.Product;
        }
    }

    [AttributeUsage(AttributeTargets.Assembly)]
    public class AssemblyBuildDateAttribute : Attribute
    {
        public AssemblyBuildDateAttribute(string buildDate)
        {
            // DateTime.Parse throws FormatException on an unparsable string, and that surfaces
            // when reflection builds the attribute, for example inside GetValue.
            BuildDate = DateTime.Parse(buildDate, CultureInfo.InvariantCulture);
        }

        public DateTime BuildDate { get; }

        public static DateTime? GetValue(Assembly assembly)
        {
            return assembly.GetCustomAttribute<AssemblyBuildDateAttribute>()?.BuildDate;
        }
    }
}

namespace Tordatia.Licensing.Validator
{
    public enum LicenseStatuses
    {
        Unknown,
        LicenseNotFound,
        Valid,
        TrialExpired,
        Expired,
        InvalidProduct,
        InvalidSignature
    }
}
