/*
 * On start, tweens this object's position to zero over 0.3 seconds.
 */
using UnityEngine;

public class CityBuildingMove : MonoBehaviour
{
    void Start()
    {
		TweenPosition.Begin (gameObject, 0.3f, Vector3.zero);
    }
}
