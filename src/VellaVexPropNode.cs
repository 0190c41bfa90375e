/*
 * Holds one line of widgets in a circular list of nodes that the owner links through prevNode and
 * nextNode. CreatePropList clones the prefab num times under root, and UpdatePosition lays the
 * clones out along the line at a given line number. ApplyPropData gives the widget in slot i the
 * entry at index + i; an out-of-range position gets null, so that widget hides.
 */
using System.Collections.Generic;
using UnityEngine;

public class VellaVexPropNode {
    public List<VellaVexProp> propList;

    public VellaVexPropNode prevNode;
    public VellaVexPropNode nextNode;

    public void CreatePropList(int index, int num, VellaVexProp prefab, Transform root) {
        propList = new List<VellaVexProp>();
        for (int i = 0; i < num; i++) {
            var newprefab = (GameObject)GameObject.Instantiate(prefab.gameObject);
            newprefab.name = string.Format("Prop{0}-{1}", index, i);
            newprefab.transform.parent = root;
            newprefab.transform.localPosition = new Vector3(0, 0, 0);
            newprefab.transform.localScale = new Vector3(1, 1, 1);
            // Looks up the component by the prefab's runtime type name, so the clone yields the
            // same concrete VellaVexProp subclass.
            System.Type T = prefab.GetType();
            propList.Add((VellaVexProp)newprefab.GetComponent(T.Name));
        }
    }

    public void ApplyPropData(VellaVexPropData[] propDataList, int index, int length) {
        int i = 0;

        for (; i < propList.Count; i++) {
            var data = GetPropDataInArray(propDataList, index + i);
            propList[i].SetData(data);
        }

        // length is only compared with the widget count, and a mismatch is logged after the data
        // has already been applied.
        if (i != length) {
            Debug.LogError("数组长度错误!!!");
        }
    }

    public void UpdatePosition(int cellWidth, int cellHeight, int overlayNum, Vector2 offset, bool isVertical = true) {
        for (int i = 0; i < propList.Count; i++) {
            if(isVertical)
                propList[i].transform.localPosition = new Vector3((i + offset.x) * cellWidth, -(overlayNum + offset.y) * cellHeight, 0);
            else
                propList[i].transform.localPosition = new Vector3((overlayNum + offset.x) * cellWidth, -(i + offset.y) * cellHeight, 0);
        }
    }


    private VellaVexPropData GetPropDataInArray(VellaVexPropData[] propDataList, int propDataPosition) {
        if (propDataPosition >= 0 && propDataPosition < propDataList.Length) {
            return propDataList[propDataPosition];
        }

        return null;
    }
}
