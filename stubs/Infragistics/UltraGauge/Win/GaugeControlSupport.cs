// Stand-in for the control library's missing core (the enums of Infragistics.Win.UltraWinGauge
// beside the present UltraGauge control), which no registry serves.
namespace Infragistics.Win.UltraWinGauge
{
	/// <summary>How a property is written into a preset's markup.</summary>
	public enum PersistenceMode
	{
		Attribute,
		InnerProperty
	}

	/// <summary>Which properties a preset is meant to hold.</summary>
	public enum PresetType
	{
		None,
		All,
		Appearance,
		BehaviorAndDesign,
		BehaviorAndDesignOnly
	}
}
