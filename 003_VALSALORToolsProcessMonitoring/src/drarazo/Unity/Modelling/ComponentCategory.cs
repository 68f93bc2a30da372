namespace drarazo.Unity.Modelling
{
	/// <summary>
	/// the category of a component contract
	/// </summary>
	public enum ComponentCategory
	{
		Undefined
	}
}
