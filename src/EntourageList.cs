using UnityEngine;

/// <summary>
/// Holds the list root and the row template.
/// </summary>
public class EntourageList : MonoBehaviour {

    public GameObject entourageListRoot;

    //Used to copy for every entry of the entourage list.
    public EntourageSingleDetail entourageListTemplate;

    public void CreateEntourageList()
    {

    }
}
