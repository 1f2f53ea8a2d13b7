/// <summary>
/// Lists the kinds of cost; None is zero, the default value.
/// </summary>
public enum CostTypeEnum
{
	None,
	HP,
	Gold,
	Daimond
}
