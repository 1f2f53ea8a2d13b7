/*
 * Spawns effect objects under a parent transform, from a prefab passed in or from one loaded by
 * name from Prefabs_Effects through ResourceLoadManager, and destroys them again. Each overload
 * instantiates, reparents, then sets local position, rotation and unit scale, so placement is
 * relative to the parent.
 */
using UnityEngine;

public class SpecialEffectManager : Singleton<SpecialEffectManager>
{


    public SpecialEffectManager()
    {
    }

    public GameObject ShowSpecialEffect(string effectname, Vector3 effectposition,Quaternion effectrotation,Transform effectparent)
    {

        // vIsCache is false, so ResourceLoadManager does not store the prefab, though a copy
        // cached by another caller is still reused.
        GameObject prefeb = ResourceLoadManager.Instance.GetResources("Prefabs_Effects/" + effectname, false) as GameObject;
        GameObject showeffect = Object.Instantiate(prefeb) as GameObject;

        // The parent is set first so the local values below are measured in its space; with a null
        // parent the object sits at the scene root and these act as world values.
        showeffect.transform.parent = effectparent;
        showeffect.transform.localPosition = effectposition;
        showeffect.transform.localRotation = effectrotation;
        showeffect.transform.localScale = Vector3.one;

        return showeffect;
    }

    public GameObject ShowSpecialEffect(string effectname,Transform effectparent)
    {
        // Same as the overload above with zero offset and identity rotation.
        GameObject prefeb = ResourceLoadManager.Instance.GetResources("Prefabs_Effects/" + effectname, false) as GameObject;
        GameObject showeffect = Object.Instantiate(prefeb) as GameObject;
        showeffect.transform.parent = effectparent;
        showeffect.transform.localPosition = Vector3.zero;
        showeffect.transform.localRotation = Quaternion.identity;
        showeffect.transform.localScale = Vector3.one;
        return showeffect;
    }

    public GameObject ShowSpecialEffect(GameObject effectPrefab, Vector3 effectposition, Quaternion effectrotation, Transform effectparent)
    {
        // The prefab is supplied by the caller, so ResourceLoadManager's cache is not involved.
        GameObject showeffect = Object.Instantiate(effectPrefab) as GameObject;
        showeffect.transform.parent = effectparent;
        showeffect.transform.localPosition = effectposition;
        showeffect.transform.localRotation = effectrotation;
        showeffect.transform.localScale = Vector3.one;
        
        return showeffect;
    }


    public GameObject ShowSpecialEffect(GameObject effectPrefab, Transform effectparent)
    {
        GameObject showeffect = Object.Instantiate(effectPrefab) as GameObject;
        showeffect.transform.parent = effectparent;
        showeffect.transform.localPosition = Vector3.zero;
        showeffect.transform.localRotation = Quaternion.identity;
        showeffect.transform.localScale = Vector3.one;
        return showeffect;
    }

    public void CloseSpecialEffect(GameObject effect)
    {
        // Destroy takes effect at the end of the current frame, so the object still exists for the
        // rest of this frame.
        Object.Destroy(effect);
    }


}
