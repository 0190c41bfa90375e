/*
 * In edit mode, ticking toGet fills finalRoot with this object's path as names joined by colons
 * from the top ancestor down, for example Root:Panel:Button.
 */
using UnityEngine;

[ExecuteInEditMode()]
public class TOOLSGetParentRootForTutorial : MonoBehaviour {


    public bool toGet;

    public string finalRoot;

    void Update()
    {
        if(toGet == true)
        {
            toGet = false;


            finalRoot = gameObject.name;

            GetParent(gameObject.transform);

        }
    }

    /// <summary>
    /// Recurses upward and prepends each parent's name until a transform with no parent is reached.
    /// </summary>
    void GetParent(Transform inputTransform)
    {
        if (inputTransform.parent != null)
        {
            finalRoot = inputTransform.parent.name + ":" + finalRoot;

            GetParent(inputTransform.parent);
        }
    }
}
