namespace Infragistics.UltraGauge.Resources
{
	using Infragistics.Shared;
	using Infragistics.Win.UltraWinGauge;
	using System.ComponentModel;

	/// <summary>
	/// Represents a gauge effect that adds a shadow to primitive shapes and primitive paths. 
	/// </summary>
	/// <remarks>
	/// <b>Note:</b> If the primitive has an underlying path, the shadow is drawn from its resulting geometrical 
	/// path; otherwise the shadow is drawn from the underlying rectangle using a rectangular region.
	/// <p class="body">
	/// If the geometrical path has gaps then the shadow will also have gaps.
	/// </p>
	/// </remarks>
	public class ShadowGaugeEffect : GaugeEffect
	{
		#region Member Variables

		private Shadow _Shadow;

		#endregion // Member Variables

		#region Constructor
        
		/// <summary>
		/// Initializes an instance of <see cref="ShadowGaugeEffect"/>
		/// </summary>
		public ShadowGaugeEffect() : this( null )
		{
		}

		/// <summary>
		/// Creates a gauge collection object.
		/// </summary>
		/// <param name="gaugeComponent">Parent gauge component or null.</param>
		protected internal ShadowGaugeEffect( IGaugeComponent gaugeComponent ) : base( gaugeComponent )
		{
			// initialize shadow component
			_Shadow = new Shadow( gaugeComponent );
		}

		#endregion // Constructor

		#region Base Class Overrides

		/// <summary>
		/// Applies the gauge effect to the specified primitive scene.
		/// </summary>
		/// <param name="scene">Primitive scene to apply effect to.</param>
		public override void Apply( PrimitiveCollection scene )
		{
			// A null scene is ignored rather than treated as an error, so the effect can be
			// applied before any scene exists.
			if ( null == scene )
				return;

			// The count is read on every pass because each inserted shadow grows the collection
			// while it is being walked.
			for ( int i = 0; i < scene.Count; i++ )
			{
				// get the target primitive
				PrimitiveShape target = scene[ i ] as PrimitiveShape;

				// ensure valid target component
				if ( null == target || null == target.BrushElement )
					continue;

				// create primitive shape
				Primitive shadow = this.Shadow.GetShadowPrimitive( target );

				// A target that yields no shadow primitive is left alone and nothing is inserted
				// for it.
				if ( null == shadow )
					continue;

				// insert as primitive
				scene.InsertBefore( shadow, target );

				// increment to avoid recursion
				i++;
			}
		}

		#endregion // Base Class Overrides

		#region Public Properties

		/// <summary>
		/// Returns or sets the <see cref="Shadow"/>.
		/// </summary>
		[LocalizedDescription( "SR_ShadowGaugeEffect_Shadow" )]
		[PersistenceMode( PersistenceMode.InnerProperty )]
		public virtual Shadow Shadow
		{
			get
			{
				return _Shadow;
			}
			set
			{
				// Null is accepted here, but Apply and Clone call through this property without a
				// null check.
				_Shadow = value;

				this.Invalidate();
			}
		}

		/// <summary>
		/// Determines whether the <see cref="Shadow"/> should be serialized.
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public bool ShouldSerializeShadow()
		{
			// A null shadow counts as nothing to serialize, so the designer skips it.
			return _Shadow == null ? false : _Shadow.ShouldSerialize();
		}

		#endregion // Public Properties

		#region Public Methods

		/// <summary>
		/// Clones an object.
		/// </summary>
		/// <returns>Cloned gauge collection object.</returns>
		/// <seealso cref="Shadow.Clone"/>
		public virtual ShadowGaugeEffect Clone()
		{
			// The clone is built with no parent component; the component is attached at the end by
			// SetComponent.
			ShadowGaugeEffect clone = new ShadowGaugeEffect( );

			// copy base properties
			clone.Enabled = this.Enabled;
			// Only Enabled, Key and the shadow are copied; any other state in the base effect is
			// not carried over.
			clone.Key = this.Key;

			// set shadow effect
			clone.Shadow = this.Shadow.Clone( );
			
			// call base method last!
			clone.SetComponent( this.GaugeComponent );

			return clone;
		}

		#endregion // Public Methods

		#region Private Methods

		/// <summary>
		/// Clones this gauge effect.
		/// </summary>
		/// <returns>Cloned gauge collection object.</returns>
		protected internal override GaugeCollectionObject OnClone()
		{
			// Routes the base cloning path through the typed Clone so both give the same copy.
			return this.Clone( );
		}

		internal override bool ShouldSerialize()
		{
			// The effect is persisted if either its base settings or its shadow differ from their
			// defaults.
			return base.ShouldSerialize( ) || this.ShouldSerializeShadow( );
		}

		#endregion Private Methods
	}
}
