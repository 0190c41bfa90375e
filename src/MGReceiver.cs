using UnityEngine;

/// <summary>
/// Empty receiver. It handles no callbacks.
/// </summary>
public class MGReceiver : MonoBehaviour
{
	
	// Use this for initialization
	void Start ()
	{
	    
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
