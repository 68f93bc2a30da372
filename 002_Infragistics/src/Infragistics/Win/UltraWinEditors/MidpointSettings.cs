namespace Infragistics.Win.UltraWinEditors
{
    using System;
    using System.ComponentModel;
    using System.Text;
    using System.Windows.Forms;

    using Infragistics.Win;
    using Infragistics.Win.UltraWinMaskedEdit;

    using Infragistics.Shared;

    public class MidpointSettings : TickmarkSettingsBase, ICloneable 
	{
		#region Private Vars

		/// <summary>
		/// Null means no midpoint value has been set, and it is the only state that
		/// ShouldSerializeValue treats as default.
		/// </summary>
		private int? value = null;

		#endregion

		#region Constructor

		internal MidpointSettings(TrackBarEditor trackBarEditor) : base(trackBarEditor, TickmarkType.Midpoint) { }

		#endregion

		#region Public
		#region MidpointSettings Specific

		[LocalizedDescription("LD_TrackBarMidpointSettings_P_Value")]
		[LocalizedCategory("LC_Appearance")]
		public int? Value
		{
			get
			{
				return this.value;
			}

			set
			{
				// Equality between nullables is true when both are null, so assigning null again
				// returns early.
				if ( this.value == value )
					return;

				// A non-null value must lie within the editor's valid range. Null skips that
				// check.
				if ( value.HasValue )
					if ( ! this.TrackBarEditor.IsValueInValidRange( value.Value ) )
						throw new ArgumentOutOfRangeException("Value", SR.GetString("LE_ArgumentOutOfRangeException_107"));

				this.value = value;

				this.NotifyPropChange(TrackBarPropertyIds.MidpointValue);
			}
		}

		/// <summary>
		/// Returns true if the Value property should be serialized.
		/// </summary>		
		protected bool ShouldSerializeValue()
		{
			return ( null != this.value );
		}

		/// <summary>
		///  Resets the MidpopintValue property back to its default setting.
		/// </summary>		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetValue()
		{
			// Goes through the setter, so resetting raises the MidpointValue notification
			// when a value was set.
			this.Value = null;
		}
		#endregion MidpointSettings Specific

		#region TickmarkSettingsBase Specific

		#region Reset
		/// <summary>
		/// Resets the tickmark settings back to their default values. 
		/// </summary>		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public override void Reset()
		{
			base.Reset();

			this.ResetValue();
		}
		#endregion

		#region ShouldSerialize
		/// <summary>
		/// Returns true if there are any property values that have been modified.
		/// </summary>		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public override bool ShouldSerialize()
		{
			return base.ShouldSerialize() || this.ShouldSerializeValue();
		}
		#endregion

		#endregion TickmarkSettingsBase Specific

		#endregion

		#region ICloneable Members

		/// <summary>
		/// Creates a copy of the MidpointSettings object.
		/// </summary>
		/// <returns>A new copy of the object with the same property settings.</returns>
		public object Clone()
		{
			// The constructor fixes the kind to Midpoint, so the type is not passed.
			MidpointSettings clone = new MidpointSettings(this.TrackBarEditor);

			clone.defaultExtent = this.defaultExtent;

			clone.Extent = this.Extent;
			clone.Location = this.Location;
			clone.Thickness = this.Thickness;
			clone.TrackOffset = this.TrackOffset;
			// The field is assigned directly, so the range check is skipped and a value that is
			// now out of range can still be copied. No notification is raised for it, and the
			// appearance is not copied.
			clone.value = this.Value;
			clone.Visible = this.Visible;

			return clone;
		}

		#endregion
	}
}
