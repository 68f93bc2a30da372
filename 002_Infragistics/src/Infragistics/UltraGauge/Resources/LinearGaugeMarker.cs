using System.ComponentModel;
using Infragistics.Win.UltraWinGauge;
using Infragistics.Win;

namespace Infragistics.UltraGauge.Resources
{
/// <summary>
/// LinearGaugeMarker base type definition.
/// </summary>
#region Infragistics Source Cleanup (Region)












#endregion Infragistics Source Cleanup (Region)

public abstract class LinearGaugeMarker : GaugeMarker, IHaveAxis
{
    /// <summary>
    /// Set only by the owning marker collection, so a marker not yet added has no scale.
    /// </summary>
    private LinearGaugeScale                _Scale;

    /// <summary>
    /// Initializes a new instance of the <see cref="LinearGaugeMarker"/> class.
    /// </summary>
    /// <param name="gaugeComponent"></param>
    #region Infragistics Source Cleanup (Region)












    #endregion Infragistics Source Cleanup (Region)

    protected LinearGaugeMarker(IGaugeComponent gaugeComponent) : base(gaugeComponent)
    {
    }

    #region Scale

    /// <summary>
    /// The scale with which the marker is associated.
    /// </summary>
    #region Infragistics Source Cleanup (Region)






















    #endregion Infragistics Source Cleanup (Region)

    [Browsable(false)]
    public virtual LinearGaugeScale Scale
    {
        get { return this._Scale; }
    }

    internal void SetScale(LinearGaugeScale scale)
    {	
        this._Scale = scale;
    }

    #endregion Scale

    #region GetAxis

    Axis IHaveAxis.GetAxis()
    {
        // A marker without a scale has no axis, and callers receive null.
        return null != this.Scale ? this.Scale.Axis : null;
    }

    #endregion // GetAxis

    #region Map

    /// <summary>
    /// Maps the specified value to the location within the scale where it appears.
    /// </summary>
    #region Infragistics Source Cleanup (Region)






















    #endregion Infragistics Source Cleanup (Region)

    public virtual double Map( object value )
    {
        // An unattached marker cannot be placed, so NaN is returned instead of a position.
        if (null == this.Scale)
            return double.NaN;

        // While a response is running, the marker draws its current in-between value, not the
        // requested one.
        if (this.Response.Enabled)
            value = this.Response.GetCurrentValue( );

        // Use rounding functionality.
        // 
        double numericValue = MathUtil.GetDouble( value );
        // A precision of zero or NaN turns rounding off. For example, 7.3 with precision 0.5
        // rounds to a multiple of 0.5 before mapping.
        double precision = MathUtil.GetDouble( Precision );
        if ( !double.IsNaN( numericValue ) && !double.IsNaN( precision ) && precision != 0 )
            value = MathUtil.Round( numericValue, precision );

        return this.Scale.Map( value );
    }

    #endregion Map

    #region GetScale

    /// <summary>
    /// Returns the marker's associated <see cref="GaugeScale"/>.
    /// </summary>
    #region Infragistics Source Cleanup (Region)
















    #endregion Infragistics Source Cleanup (Region)

    public override GaugeScale GetScale()
    {
        return this.Scale;
    }

    #endregion GetScale
}
}
