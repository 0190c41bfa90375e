/*
 * In edit mode, ticking toChange gives every UILabel under this object, inactive ones included, a
 * one-pixel outline, then clears the flag.
 */
using UnityEngine;

[ExecuteInEditMode()]
public class TOOLSChangeAllLabelShadow : MonoBehaviour {

    public bool toChange;

    void Update()
    {
        if(toChange == true)
        {
            toChange = false;

            UILabel[] labelArray = gameObject.GetComponentsInChildren<UILabel>(true);

            for(int i =0;i<labelArray.Length;i++)
            {
                labelArray[i].effectStyle = UILabel.Effect.Outline;
                labelArray[i].effectDistance = new Vector2(1f, 1f);
            }
        }
    }
}
