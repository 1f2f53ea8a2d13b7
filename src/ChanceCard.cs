/*
 * Base type for chance cards; UseCard is a virtual hook with an empty body.
 */
using UnityEngine;

public class ChanceCard
{
	public virtual void UseCard()
	{
	}
}
