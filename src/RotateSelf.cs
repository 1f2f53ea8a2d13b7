using UnityEngine;

/// <summary>
/// Add this to the object you want to rotate.
/// </summary>

public class RotateSelf : MonoBehaviour
{
    public float Speed = -100f;
    
	
	void Start ()
	{
		
	}

	// Update is called once per frame
	void Update ()
    {
        transform.Rotate(new Vector3(0, 0, Speed * Time.deltaTime));
	}
}
