using System;
using Infragistics.Win.UltraWinEditors.UltraWinCalc;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.Runtime.CompilerServices;
using System.Security;
using System.Security.Permissions;
using Infragistics.Shared;
using Infragistics.Win.AppStyling;
using Infragistics.Win.AppStyling.Runtime;

namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>
	/// Editor Utilities.
	/// </summary>
	internal static class EditorUtilities
	{
		static EditorUtilities()
		{
			
		}

		/// <summary>
		/// Focuses on the control.
		/// </summary>
		/// <param name="control">The control to set focus on.</param>
		/// <returns>True if able to set focus.</returns>
		internal static bool FocusControl( System.Windows.Forms.Control control )
		{						

			// Focus can throw SecurityException under partial trust. The native SetFocus call is
			// tried instead, and the result is read back from Focused.
			try
			{
				return control.Focus();
			}
			catch( System.Security.SecurityException )
			{
				try
				{
					if (control.CanFocus)					
						NativeWindowMethods.SetFocusApi( control.Handle );					
				}
				catch( System.Security.SecurityException )
				{
				}
			}

			return control.Focused;			
		}

		/// <summary>
		/// Compares two values and returns true if they are the same.
		/// </summary>
		/// <param name="val1"></param>
		/// <param name="val2"></param>
		/// <returns></returns>
		internal static bool AreValuesEqual( object val1, object val2 )
		{
			// Check for both null
			//
			if ( null == val1 && null == val2 )
				return true;

			// Check for one null (XOR)
			//
			if ( ( null == val1 && null != val1 ) || ( val1 != null && null == val1 ) )
				return false;
	
			// Check for object equality
			//
			if ( object.Equals( val1, val2 ) == false )
				return val1 == val2;

			return true;
		}

        /// <summary>
		/// Determines whether specified control is the active control in it's root.
		/// </summary>
		/// <value>Returns a Boolean value indicating whether a given control is the active control in it's root.</value>
		internal static bool IsActiveControl(System.Windows.Forms.Control control)
		{
			// The assert grants window access for the check. If it is refused, the control is
			// reported as not active.
			try
			{
				new UIPermission(UIPermissionWindow.AllWindows).Assert();
				return Utilities.IsActiveControl(control);
			}
			catch(SecurityException)
			{
			}

			return false;
		}

		// Utility function for checking if a value is null or DBNull.
		//
		internal static bool IsNullOrDBNull( object value )
		{
			return null == value || DBNull.Value == value;
		}
    }
}

namespace System.Drawing
{
	[AttributeUsage( AttributeTargets.Assembly )]
	internal class ar : Attribute
	{
		
		public ar( )
		{
		}
	}
}
