using UnityEngine;

/// <summary>
/// Empty receiver. It handles no callbacks.
/// </summary>
public class LXReceiver : MonoBehaviour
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
