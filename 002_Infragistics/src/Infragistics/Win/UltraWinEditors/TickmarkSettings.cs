namespace Infragistics.Win.UltraWinEditors
{
    using System;
    using System.ComponentModel;
    using System.Text;
    using System.Windows.Forms;

    using Infragistics.Win;
    using Infragistics.Win.UltraWinMaskedEdit;

    using Infragistics.Shared;

    public class TickmarkSettings : TickmarkSettingsBase, ICloneable 
	{
		#region Private Vars

		/// <summary>
		/// -1 is the "unset" value and also the lowest value accepted. Zero and any positive value
		/// count as explicit frequencies.
		/// </summary>
		private const int DefaultFrequency = -1;

		private int frequency = DefaultFrequency;
		#endregion

		#region Constructor

		internal TickmarkSettings(TrackBarEditor trackBarEditor, TickmarkType tickmarkType) : base(trackBarEditor, tickmarkType) { }

		#endregion

		#region Public
		#region TickmarkSettings Specific

		[LocalizedDescription("LD_TickmarkSettings_P_Frequency")]
		[LocalizedCategory("LC_Appearance")]
		public int Frequency
		{
			get
			{
				return this.frequency;
			}

			set
			{
				if (this.frequency == value)
					return;

				// Rejects values below -1; for example, -2 throws while -1 resets to unset.
				if (value < DefaultFrequency)
					throw new ArgumentOutOfRangeException("Frequency", SR.GetString("LE_ArgumentOutOfRangeException_186"));

				this.frequency = value;

				this.NotifyPropChange(TrackBarPropertyIds.TickmarkFrequency);
			}
		}

		/// <summary>
		/// Returns true if the Frequency property should be serialized.
		/// </summary>		
		protected bool ShouldSerializeFrequency()
		{
			return this.frequency != DefaultFrequency;
		}

		/// <summary>
		///  Resets the Frequency property back to its default setting.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetFrequency()
		{
			this.Frequency = DefaultFrequency;
		}

		#endregion TickmarkSettings Specific

		#region TickmarkSettingsBase Specific

		#region Reset
		/// <summary>
		/// Resets the tickmark settings back to their default values. 
		/// </summary>		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public override void Reset()
		{
			base.Reset();

			this.ResetFrequency();
		}
		#endregion

		#region ShouldSerialize
		/// <summary>
		/// Returns true if there are any property values that have been modified.
		/// </summary>		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public override bool ShouldSerialize()
		{
			return base.ShouldSerialize() || this.ShouldSerializeFrequency();
		}
		#endregion

		#endregion TickmarkSettingsBase Specific

		#endregion Public

		#region ICloneable Members

		/// <summary>
		/// Creates a copy of the TickmarkSettings object.
		/// </summary>
		/// <returns>A new copy of the object with the same property settings.</returns>
		public object Clone()
		{
			TickmarkSettings clone = new TickmarkSettings(this.TrackBarEditor, this.Type);

			// The clone normally already gets this default from its constructor for the same kind.
			// Copying it keeps ShouldSerializeExtent comparing against the source's default.
			clone.defaultExtent = this.defaultExtent;

			// Setters are used, so the same range and enum checks apply, and each change raises a
			// notification on the clone. The appearance is cloned, so the two never share one.
			if (this.HasAppearance)
				clone.Appearance = (AppearanceBase)this.Appearance.Clone();

			clone.Extent = this.Extent;
			clone.Frequency = this.Frequency;
			clone.Location = this.Location;
			clone.Thickness = this.Thickness;
			clone.TrackOffset = this.TrackOffset;
			clone.Visible = this.Visible;

			return clone;
		}

		#endregion
	}
}
