/*
 * Empty base type for the data each list cell displays.
 */
using UnityEngine;

public class ImprovedUICustomPropData  {
	
}
