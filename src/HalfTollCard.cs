using UnityEngine;

/// <summary>
/// Chance card subtype; UseCard currently has no effect.
/// </summary>
public class HalfTollCard : ChanceCard
{
	public override void UseCard()
	{
	}
}
