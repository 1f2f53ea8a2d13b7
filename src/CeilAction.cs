/*
 * Base class for per-cell behavior: Ceil sets CeilTransform and CeilID, and every virtual here is
 * an empty default that subclasses such as AirportAction override.
 */
using UnityEngine;

public class CeilAction
{
    public Transform CeilTransform;
    public int CeilID;

    public virtual void Initialize(LandDate ld)
    {
    }

    public virtual void Uninitialize()
    {

    }

    public virtual void Trigger()
    {
    }

    public virtual void ShowActiveEffect()
    {
    }

    public virtual void CloseActiveEffect()
    {
    }

    public virtual void ShowSelectedEffect()
    {
    }

    public virtual void CloseSelectedEffect()
    {
    }
}
