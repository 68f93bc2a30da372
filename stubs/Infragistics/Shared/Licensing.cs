// Stand-in for the control library's missing core (Infragistics.Shared licensing), which no
// registry serves. It holds no key and makes none: every licence it hands back is unlicensed.
using System;
using System.ComponentModel;

namespace Infragistics.Shared
{
    /// <summary>The kinds of product a licence can belong to.</summary>
    public enum ProductType
    {
        WinFormsComponent
    }

    /// <summary>A component whose licence the licensing support keeps.</summary>
    public interface IUltraLicensedComponent
    {
        UltraLicense License { get; }
    }

    /// <summary>A component's licence; this stand-in only makes unlicensed ones.</summary>
    public class UltraLicense : License
    {
        private readonly Type componentType;

        internal UltraLicense(Type componentType)
        {
            this.componentType = componentType;
        }

        public override string LicenseKey
        {
            get { return string.Empty; }
        }

        public override void Dispose()
        {
        }

        public override string ToString()
        {
            return componentType.Name + ": unlicensed";
        }
    }

    /// <summary>The licence provider named by the components' LicenseProvider attributes.</summary>
    public class UltraLicenseProvider : LicenseProvider
    {
        public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            return new UltraLicense(type);
        }
    }

    /// <summary>Describes a product that a component can be licensed with.</summary>
    public abstract class UltraProductInfoBase
    {
    }

    /// <summary>A product that a component can be licensed with.</summary>
    public class UltraProductInfo : UltraProductInfoBase
    {
        public UltraProductInfo(string productName, string registryPath, string productCode, Guid productId,
            bool isSuite, ProductType productType, byte majorVersion, byte minorVersion)
        {
        }
    }

    /// <summary>Names the licensed component and the products it is licensed with.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public abstract class UltraLicenseBaseAttribute : Attribute
    {
        protected UltraLicenseBaseAttribute(string componentName)
        {
        }

        public abstract UltraProductInfoBase[] GetLicensedWithProducts();
    }
}
