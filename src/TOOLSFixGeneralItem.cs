/*
 * In edit mode, ticking toFix adds mark sprites and a number label to GeneralItem objects under
 * this object, and records which items were found. Each item without equipmentENMark that has a
 * crackSprite gets two clones of that sprite, retargeted to generalAtlas and the two mark sprite
 * names, plus a label cloned from labelTemplate, all parented next to the crack sprite and
 * assigned back to the item. Items lacking both equipmentENMark and crackSprite are listed in
 * anotherGuiltyGOArray. Both arrays are rebuilt on each run.
 */
using UnityEngine;

using System.Collections.Generic;

[ExecuteInEditMode()]
public class TOOLSFixGeneralItem : MonoBehaviour {

    public UIAtlas generalAtlas;

    public GameObject labelTemplate;

    public GameObject[] targetGOArray;

    public GameObject[] anotherGuiltyGOArray;

    public bool toFix;

    void Update()
    {
        if(toFix == true)
        {
            toFix = false;

            // The flag is already cleared, so a missing atlas aborts this run and toFix must be
            // ticked again.
            if(generalAtlas == null)
            {
                Debug.LogError("Ooooops");
                return;
            }

            // Passing true includes inactive items in the search.
            GeneralItem[] itemArray = gameObject.GetComponentsInChildren<GeneralItem>(true);

            // Holds every GeneralItem found, whether or not it gets changed.
            targetGOArray = new GameObject[itemArray.Length];

            List<GameObject> itemWithoutENMarkGOList = new List<GameObject>();

            for (int i = 0; i < itemArray.Length; i++)
            {
                targetGOArray[i] = itemArray[i].gameObject;

                //will not aprly this tools to item with en mark;

                if(itemArray[i].equipmentENMark == null)
                {
                    // Items that already have equipmentENMark are skipped, so a second run adds no
                    // duplicates. Among the rest, the crack sprite serves as the template for
                    // position and parent.
                    if(itemArray[i].crackSprite != null)
                    {
                        GameObject generalEquipmentMark = (GameObject)GameObject.Instantiate(itemArray[i].crackSprite.gameObject);
                        GameObject generalRetinueMark = (GameObject)GameObject.Instantiate(itemArray[i].crackSprite.gameObject);

                        generalEquipmentMark.name = "equipmentENGO";
                        generalRetinueMark.name = "retinueENGO";

                        UISprite tempEquipENSprite = generalEquipmentMark.GetComponent<UISprite>();
                        UISprite tempRetinueENSprite = generalRetinueMark.GetComponent<UISprite>();

                        tempEquipENSprite.atlas = generalAtlas;
                        tempRetinueENSprite.atlas = generalAtlas;

                        tempEquipENSprite.spriteName = "EquipmentENMark";
                        tempRetinueENSprite.spriteName = "RetinueENMark";

                        // Both marks become siblings of the crack sprite and take its local
                        // position, so they overlay it.
                        generalEquipmentMark.transform.parent = itemArray[i].crackSprite.transform.parent;
                        generalRetinueMark.transform.parent = itemArray[i].crackSprite.transform.parent;

                        generalEquipmentMark.transform.localPosition = itemArray[i].crackSprite.transform.localPosition;
                        generalRetinueMark.transform.localPosition = itemArray[i].crackSprite.transform.localPosition;

                        generalEquipmentMark.transform.localScale = Vector3.one;
                        generalRetinueMark.transform.localScale = Vector3.one;

                        // Run after the sprite names are set, so each mark is sized to its own
                        // sprite.
                        tempEquipENSprite.MakePixelPerfect();
                        tempRetinueENSprite.MakePixelPerfect();

                        itemArray[i].equipmentENMark = generalEquipmentMark;
                        itemArray[i].retinueENMark = generalRetinueMark;

                        GameObject generalENNumLabel = (GameObject)GameObject.Instantiate(labelTemplate);
                        generalENNumLabel.name = "ENNumLabel";
                        generalENNumLabel.transform.parent =  itemArray[i].crackSprite.transform.parent;
                        // The world position set here is replaced once the top-right pivot is set,
                        // by the local offset (56, 51) from the parent.
                        generalENNumLabel.transform.position = Vector3.zero;
                        generalENNumLabel.transform.localScale = Vector3.one;

                        UILabel tempLabel = generalENNumLabel.GetComponent<UILabel>();
                        tempLabel.pivot = UIWidget.Pivot.TopRight;
                        tempLabel.transform.localPosition = new Vector3(56f, 51f, 0f);
                        tempLabel.text = "1";

                        itemArray[i].ENnumLabel = tempLabel;
                        // If the new label would draw below the item's count label, its depth is
                        // raised to match, and each such case is logged.
                        if (itemArray[i].ENnumLabel != null && itemArray[i].generalItemNumLabel != null)
                        {
                            if (itemArray[i].ENnumLabel.depth < itemArray[i].generalItemNumLabel.depth)
                            {
                                itemArray[i].ENnumLabel.depth = itemArray[i].generalItemNumLabel.depth;

                                Debug.LogError("FindOne");
                            }
                        }
                    }
                    else
                    {
                        itemWithoutENMarkGOList.Add(itemArray[i].gameObject);
                    }
                }
            }

            // Copies the collected items into the serialized array so they show in the inspector.
            anotherGuiltyGOArray = new GameObject[itemWithoutENMarkGOList.Count];

            for(int j = 0; j < itemWithoutENMarkGOList.Count; j ++)
            {
                anotherGuiltyGOArray[j] = itemWithoutENMarkGOList[j];
            }
        }
    }
}
