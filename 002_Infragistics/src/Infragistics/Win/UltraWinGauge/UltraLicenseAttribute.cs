/*
 * Lists the product licenses that cover a component, as an attribute placed on component classes.
 * The list is built once in the static constructor and returned by GetLicensedWithProducts, which
 * overrides the base attribute's method. Each entry carries a product name, a key path, a code
 * string, a Guid, a flag, the product type and the major and minor numbers taken from one version
 * string. The constructor forwards only the component name to the base, so the product list is the
 * same for every component using this attribute.
 */
using System;
using System.Windows.Forms;
using Infragistics.Shared;
using System.Security;
using System.Security.Cryptography;
using System.Security.Permissions;

namespace Infragistics.Win.UltraWinGauge
{
	/// <summary>
	///  Represents a mechanism for validating component licenses.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	internal sealed class UltraLicenseAttribute : UltraLicenseBaseAttribute
	{
		/// <summary>
		/// Shared by every instance and filled once by the static constructor. readonly fixes only
		/// the reference, so the array's elements can still be replaced.
		/// </summary>
		private static readonly UltraProductInfoBase[] products;

		/// <summary>
		/// Runs once, before the type is first used. It derives two two-digit strings from the
		/// version's major and minor numbers, then builds thirty entries: five product names, each
		/// with three key paths, listed once with a code ending in CLR20Version and once with a
		/// code ending in CLR30Version.
		/// </summary>
		static UltraLicenseAttribute()
		{
			System.Version version;

			// This version string has a major number of 16 and a minor number of 2.
			version = new System.Version("16.2.20162.1000");
			// Casting to byte keeps only the low eight bits; 16 and 2 both fit unchanged.
			byte major = (byte)version.Major;
			byte minor = (byte)version.Minor;

			// Example: 2 * 16 + 2 - 19 + 9 = 24.
			int delta = 2 * major + minor - 19 + 9;

			// The "00" format pads to at least two digits, so 24 gives "24" and 5 would give "05";
			// a negative value would keep its minus sign.
			string CLR20Version = delta.ToString("00");

			// The second string is three less: 24 - 3 = 21, which formats as "21".
			delta -= 3;

			string CLR30Version = delta.ToString("00");

            // Every entry gets this same product type and the same major and minor numbers.
            Infragistics.Shared.ProductType productType = Infragistics.Shared.ProductType.WinFormsComponent;

			// Each code is a two-digit prefix followed by one of the two derived strings; for
			// example, the prefix "91" with CLR20Version gives "9124". Each product's two groups
			// of three entries reuse the same three Guids and key paths and differ only in their
			// code.
			products = new UltraProductInfoBase[] 
			{
                new Infragistics.Shared.UltraProductInfo("Infragistics Ultimate", "Infragistics\\NetAdvantage\\CLR2x", "91" + CLR20Version, new Guid("{B61E6CFB-CDE6-4E42-9164-0FBCBAA8A7A9}"), true, productType, major, minor ),
                new Infragistics.Shared.UltraProductInfo("Infragistics Ultimate", "Infragistics\\NetAdvantage\\CLR3x", "91" + CLR20Version, new Guid("{0D4F3CEC-1B84-4990-990B-8A4B8159A8B5}"), true, productType, major, minor ),
                new Infragistics.Shared.UltraProductInfo("Infragistics Ultimate", "Infragistics\\NetAdvantage\\CLR4x", "91" + CLR20Version, new Guid("{FF3F5058-C056-4108-A51A-C46E7473A380}"), true, productType, major, minor ),

                new Infragistics.Shared.UltraProductInfo("Infragistics Ultimate", "Infragistics\\NetAdvantage\\CLR2x", "52" + CLR30Version, new Guid("{B61E6CFB-CDE6-4E42-9164-0FBCBAA8A7A9}"), true, productType, major, minor ),
                new Infragistics.Shared.UltraProductInfo("Infragistics Ultimate", "Infragistics\\NetAdvantage\\CLR3x", "52" + CLR30Version, new Guid("{0D4F3CEC-1B84-4990-990B-8A4B8159A8B5}"), true, productType, major, minor ),
                new Infragistics.Shared.UltraProductInfo("Infragistics Ultimate", "Infragistics\\NetAdvantage\\CLR4x", "52" + CLR30Version, new Guid("{FF3F5058-C056-4108-A51A-C46E7473A380}"), true, productType, major, minor ),

                new Infragistics.Shared.UltraProductInfo("Infragistics Professional", "Infragistics\\NetAdvantage\\Net\\CLR2x", "92" + CLR20Version, new Guid("{FCF31B8B-A325-4C88-9D25-889697B7902C}"), true, productType, major, minor ),
                new Infragistics.Shared.UltraProductInfo("Infragistics Professional", "Infragistics\\NetAdvantage\\Net\\CLR3x", "92" + CLR20Version, new Guid("{5DEBFEDC-01EA-40c5-8E82-1BC473248E95}"), true, productType, major, minor ),
                new Infragistics.Shared.UltraProductInfo("Infragistics Professional", "Infragistics\\NetAdvantage\\Net\\CLR4x", "92" + CLR20Version, new Guid("{1A49E383-3A27-4f13-BCEB-7D07AA077E01}"), true, productType, major, minor ),

                new Infragistics.Shared.UltraProductInfo("Infragistics Professional", "Infragistics\\NetAdvantage\\Net\\CLR2x", "53" + CLR30Version, new Guid("{FCF31B8B-A325-4C88-9D25-889697B7902C}"), true, productType, major, minor ),
                new Infragistics.Shared.UltraProductInfo("Infragistics Professional", "Infragistics\\NetAdvantage\\Net\\CLR3x", "53" + CLR30Version, new Guid("{5DEBFEDC-01EA-40c5-8E82-1BC473248E95}"), true, productType, major, minor ),
                new Infragistics.Shared.UltraProductInfo("Infragistics Professional", "Infragistics\\NetAdvantage\\Net\\CLR4x", "53" + CLR30Version, new Guid("{1A49E383-3A27-4f13-BCEB-7D07AA077E01}"), true, productType, major, minor ),

                new Infragistics.Shared.UltraProductInfo("NetAdvantage Select", "Infragistics\\NetAdvantage\\Net\\Full\\CLR2x", "93" + CLR20Version, new Guid("{65FF9BF3-D092-44AE-8DF9-7538186926DD}"), true, productType, major, minor ),
                new Infragistics.Shared.UltraProductInfo("NetAdvantage Select", "Infragistics\\NetAdvantage\\Net\\Full\\CLR3x", "93" + CLR20Version, new Guid("{99BEC9DA-FA15-4a26-8095-EC3CF1DEFA2A}"), true, productType, major, minor ),
                new Infragistics.Shared.UltraProductInfo("NetAdvantage Select", "Infragistics\\NetAdvantage\\Net\\Full\\CLR4x", "93" + CLR20Version, new Guid("{0EAA6A3D-8E4F-40DA-9876-6BFAC3C9659D}"), true, productType, major, minor ),

                new Infragistics.Shared.UltraProductInfo("NetAdvantage Select", "Infragistics\\NetAdvantage\\Net\\Full\\CLR2x", "54" + CLR30Version, new Guid("{65FF9BF3-D092-44AE-8DF9-7538186926DD}"), true, productType, major, minor ),
                new Infragistics.Shared.UltraProductInfo("NetAdvantage Select", "Infragistics\\NetAdvantage\\Net\\Full\\CLR3x", "54" + CLR30Version, new Guid("{99BEC9DA-FA15-4a26-8095-EC3CF1DEFA2A}"), true, productType, major, minor ),
                new Infragistics.Shared.UltraProductInfo("NetAdvantage Select", "Infragistics\\NetAdvantage\\Net\\Full\\CLR4x", "54" + CLR30Version, new Guid("{0EAA6A3D-8E4F-40DA-9876-6BFAC3C9659D}"), true, productType, major, minor ),

                new Infragistics.Shared.UltraProductInfo("NetAdvantage Win Client", "Infragistics\\NetAdvantage\\Net\\Full\\WinForms\\CLR2x", "95" + CLR20Version, new Guid("{EC1C0DCF-1A52-4AE9-9CDC-CB3A9501AFDD}"), true, productType, major, minor ),
                new Infragistics.Shared.UltraProductInfo("NetAdvantage Win Client", "Infragistics\\NetAdvantage\\Net\\Full\\WinForms\\CLR3x", "95" + CLR20Version, new Guid("{1F5E9CDC-67B7-456c-AF35-9D79D498BA0A}"), true, productType, major, minor ),
                new Infragistics.Shared.UltraProductInfo("NetAdvantage Win Client", "Infragistics\\NetAdvantage\\Net\\Full\\WinForms\\CLR4x", "95" + CLR20Version, new Guid("{54AF595E-C8B0-4a16-8CA0-B9E936A8231F}"), true, productType, major, minor ),

                new Infragistics.Shared.UltraProductInfo("NetAdvantage Win Client", "Infragistics\\NetAdvantage\\Net\\Full\\WinForms\\CLR2x", "57" + CLR30Version, new Guid("{EC1C0DCF-1A52-4AE9-9CDC-CB3A9501AFDD}"), true, productType, major, minor ),
                new Infragistics.Shared.UltraProductInfo("NetAdvantage Win Client", "Infragistics\\NetAdvantage\\Net\\Full\\WinForms\\CLR3x", "57" + CLR30Version, new Guid("{1F5E9CDC-67B7-456c-AF35-9D79D498BA0A}"), true, productType, major, minor ),
                new Infragistics.Shared.UltraProductInfo("NetAdvantage Win Client", "Infragistics\\NetAdvantage\\Net\\Full\\WinForms\\CLR4x", "57" + CLR30Version, new Guid("{54AF595E-C8B0-4a16-8CA0-B9E936A8231F}"), true, productType, major, minor ),

                new Infragistics.Shared.UltraProductInfo("Infragistics Windows Forms", "Infragistics\\NetAdvantage\\Net\\Self\\WinForms\\CLR2x", "48" + CLR20Version, new Guid("{39AE5830-084D-4b09-9C1F-57D29568324A}"), true, productType, major, minor ),
                new Infragistics.Shared.UltraProductInfo("Infragistics Windows Forms", "Infragistics\\NetAdvantage\\Net\\Self\\WinForms\\CLR3x", "48" + CLR20Version, new Guid("{58C891AB-DD19-447f-A216-ACCC66E89C5D}"), true, productType, major, minor ),
                new Infragistics.Shared.UltraProductInfo("Infragistics Windows Forms", "Infragistics\\NetAdvantage\\Net\\Self\\WinForms\\CLR4x", "48" + CLR20Version, new Guid("{BDA9BEE1-767F-4AB3-8BA2-A33CC3164FE4}"), true, productType, major, minor ),

                new Infragistics.Shared.UltraProductInfo("Infragistics Windows Forms", "Infragistics\\NetAdvantage\\Net\\Self\\WinForms\\CLR2x", "28" + CLR30Version, new Guid("{39AE5830-084D-4b09-9C1F-57D29568324A}"), true, productType, major, minor ),
                new Infragistics.Shared.UltraProductInfo("Infragistics Windows Forms", "Infragistics\\NetAdvantage\\Net\\Self\\WinForms\\CLR3x", "28" + CLR30Version, new Guid("{58C891AB-DD19-447f-A216-ACCC66E89C5D}"), true, productType, major, minor ),
                new Infragistics.Shared.UltraProductInfo("Infragistics Windows Forms", "Infragistics\\NetAdvantage\\Net\\Self\\WinForms\\CLR4x", "28" + CLR30Version, new Guid("{BDA9BEE1-767F-4AB3-8BA2-A33CC3164FE4}"), true, productType, major, minor ),
			};
		}

		/// <summary>
		/// Only the component name is passed on; the product list does not depend on it.
		/// </summary>
		internal UltraLicenseAttribute(string componentName)
			: base(componentName)
		{
		}

		/// <summary>
		/// Returns the single static array itself, not a copy, so a caller that changes an element
		/// changes it for every later caller.
		/// </summary>
		public override UltraProductInfoBase[] GetLicensedWithProducts()
		{
			return products;
		}
	}
}
