namespace drarazo.Unity.Modelling
{
	/// <summary>
	/// the lifetime of the instances a mapping provides
	/// </summary>
	public enum InstanceLifetime
	{
		NoControl
	}
}
