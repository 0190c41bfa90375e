/*
 * Shows a long data array in a scrolling NGUI panel using a ring of reusable line nodes: the lines
 * that fit, plus three. Init builds the ring a frame after start, and ApplyInfo binds data and
 * lays the ring out from a starting line. Update turns the clip offset into a line number, and
 * RefreshUI then moves nodes from one end of the ring to the other and rebinds them. Lines run
 * vertically or horizontally depending on the scroll view's movement.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class VellaVexPropRoot : MonoBehaviour {
    public enum CellPivot {
        topLeft, center
    }

    public UIPanel theUIPanel;
    public VellaVexProp propPrefab;
    public int cellWidth = 0;
    public int cellHeight = 0;
    public int oneLineLimitNum = 0;
    public CellPivot cellPivot = CellPivot.center;


    [HideInInspector]
    public VellaVexPropData[] propDataArray;
    [HideInInspector]
    public VellaVexPropNode firstNode;

    private int nodeNum;
    private int overPanelOffset;
    private int panelSpan;
    private int maxOverlay;
    /// <summary>
    /// Starts at -100 so the first Update after the ring exists normally triggers a refresh.
    /// </summary>
    private int overlayNum = -100;
    private Vector2 cellOffset;
    private bool firstTimeForStartClipOffset = true;
    /// <summary>
    /// Clip offset recorded at a scroll view reset; Update counts lines from this baseline.
    /// </summary>
    private float startClipOffset;
    private GameObject topGO;
    private GameObject bottomGO;
    public bool needResetPosition = true;
    private bool isVertical;

    private int overlayNumNew;

    void Start() {
        StartCoroutine(DelayedInit());
    }

    public void Update() {
        if (firstNode != null) {
            if (isVertical)
                overlayNumNew = Mathf.FloorToInt(-(theUIPanel.clipOffset.y - startClipOffset) / cellHeight);
            else
                overlayNumNew = Mathf.FloorToInt((theUIPanel.clipOffset.x - startClipOffset) / cellWidth);

            if (overlayNum != overlayNumNew) {
                overlayNum = overlayNumNew;
                RefreshUI(overlayNumNew);
            }
        }
    }

    private void RefreshUI(int overlayNumTemp) {
        int overlayToBeChanged, oldoverlayNum;
        if (isVertical) {
            var pos = firstNode.propList[0].transform.localPosition;
            // Recovers firstNode's line from its first widget by undoing UpdatePosition's formula.
            oldoverlayNum = (int)(-pos.y - cellOffset.y * cellHeight) / cellHeight;
        }
        else {
            oldoverlayNum = (int)(firstNode.propList[0].transform.localPosition.x - cellOffset.x * cellWidth) / cellWidth;
        }

        // In steady state firstNode sits one line above the window's first line, so a delta of 1
        // needs no work. Below 1, the list moved back by 1 - delta lines; above 1, it moved
        // forward by delta - 1.
        var deltaNum = overlayNumTemp - oldoverlayNum;

        if (deltaNum < 1) {
            deltaNum = -deltaNum + 1;
            for (var i = 0; i < deltaNum; i++) {
                overlayToBeChanged = oldoverlayNum - 1 - i;
                if (overlayToBeChanged < 0) {
                    return;
                }
                var node = firstNode.prevNode;
                node.UpdatePosition(cellWidth, cellHeight, overlayToBeChanged, cellOffset, isVertical);
                node.ApplyPropData(propDataArray, (oldoverlayNum - 1 - i) * oneLineLimitNum, oneLineLimitNum);
                firstNode = node;
            }
        }
        else {
            deltaNum = deltaNum - 1;
            for (var i = 0; i < deltaNum; i++) {
                overlayToBeChanged = oldoverlayNum + panelSpan + 3 + i;
                if (overlayToBeChanged > maxOverlay) {
                    break;
                }
                var node = firstNode;
                node.UpdatePosition(cellWidth, cellHeight, oldoverlayNum + panelSpan + 3 + i, cellOffset, isVertical);
                node.ApplyPropData(propDataArray, (oldoverlayNum + panelSpan + 3 + i) * oneLineLimitNum, oneLineLimitNum);
                firstNode = node.nextNode;
            }
        }
    }

    public void ApplyInfo(VellaVexPropData[] dataList) {
        StartCoroutine(ApplyInfoCoroutine(dataList));
    }

    private IEnumerator ApplyInfoCoroutine(VellaVexPropData[] dataList) {
        yield return StartCoroutine(DelayedInit());

        propDataArray = dataList;
        // Index of the last line: the entry count rounded up to whole lines, minus one. For
        // example, 23 entries at 5 per line give 4, and an empty array gives -1.
        maxOverlay = (propDataArray.Length - 1 + oneLineLimitNum) / oneLineLimitNum - 1;
        DockPoint(true);
        DockPoint(false);

        // Resets the scroll view and takes a new baseline on request or for the first data;
        // otherwise the position and baseline are kept.
        if (needResetPosition || firstTimeForStartClipOffset) {
            theUIPanel.GetComponent<UIScrollView>().ResetPosition();
            startClipOffset = isVertical ? theUIPanel.clipOffset.y : theUIPanel.clipOffset.x;
            firstTimeForStartClipOffset = false;
        }

        if (needResetPosition) {
            UpdateNodes(0);
        }
        else {
            UpdateNodes(overlayNum);
        }

        if (!needResetPosition) {
            // A kept position inside a list shorter than the view goes back to the start. A
            // position past the new end is reset and moved so the last line meets the view's end.
            // For example, 20 lines of 100 with panelSpan 10 and overPanelOffset 50 move by 1050:
            // the 2000 content length minus the 950 view.
            if (maxOverlay + 1 < panelSpan) {
                theUIPanel.GetComponent<UIScrollView>().ResetPosition();
            }
            else {
                float deltaOffset = Mathf.Abs((isVertical ? theUIPanel.clipOffset.y : theUIPanel.clipOffset.x) - startClipOffset);
                if (deltaOffset >= (isVertical ? cellHeight : cellWidth) * (maxOverlay + 1)) {
                    theUIPanel.GetComponent<UIScrollView>().ResetPosition();
                    if (isVertical) {
                        theUIPanel.GetComponent<UIScrollView>().MoveRelative(new Vector3(0f, (maxOverlay - panelSpan + 1) * cellHeight + overPanelOffset, 0f)); 
                    }
                    else {
                        theUIPanel.GetComponent<UIScrollView>().MoveRelative(new Vector3(-((maxOverlay - panelSpan + 1) * cellWidth + overPanelOffset), 0f, 0f));

                    }
                }
            }
        }
    }

    private void DockPoint(bool top) {
        GameObject dockPoint;
        if ((top && topGO != null) || (!top && bottomGO != null)) {
            dockPoint = top ? topGO : bottomGO;
        }
        else {
            dockPoint = (GameObject) GameObject.Instantiate(propPrefab.gameObject);
            dockPoint.name = "Dock" + (top ? "top" : "bottom");
            dockPoint.transform.parent = transform;
            if (top) {
                topGO = dockPoint;
            }
            else {
                bottomGO = dockPoint;
            }
        }
        if(isVertical)
            dockPoint.transform.localPosition = new Vector3((-2 + cellOffset.x) * cellWidth, -(top ? cellOffset.y : (maxOverlay + cellOffset.y)) * cellHeight, 0f);
        else
            dockPoint.transform.localPosition = new Vector3((top ? cellOffset.x : (maxOverlay + cellOffset.x)) * cellWidth, (2 + cellOffset.y) * cellHeight, 0f);
        dockPoint.transform.localScale = new Vector3(1, 1, 1);
        dockPoint.SetActive(true);
    }

    private void UpdateNodes(int overlayTemp) {
        if (overlayTemp > maxOverlay - panelSpan) {
            overlayTemp = maxOverlay - panelSpan;
        }
        if (overlayTemp < 1) {
            overlayTemp = 1;
        }
        var node = firstNode;
        int i = 0;
        // Walks the whole ring once, giving consecutive lines; lines past the data get null and
        // hide.
        do {
            node.UpdatePosition(cellWidth, cellHeight, overlayTemp + i - 1, cellOffset, isVertical);
            node.ApplyPropData(propDataArray, (overlayTemp + i - 1) * oneLineLimitNum, oneLineLimitNum);
            node = node.nextNode;
            i++;
        } while (node != firstNode);
    }

    

    private IEnumerator DelayedInit() {
        yield return null;
        Init();
    }

    private void Init() {
        // Runs only once; the DelayedInit inside every ApplyInfo returns here.
        if (firstNode != null)
            return;

        isVertical = theUIPanel.GetComponent<UIScrollView>().movement == UIScrollView.Movement.Vertical;

        if (oneLineLimitNum <= 0) {
            if(isVertical)
                oneLineLimitNum = (int)(theUIPanel.baseClipRegion.z) / cellWidth;
            else
                oneLineLimitNum = (int)(theUIPanel.baseClipRegion.w) / cellHeight;
        }

        if (isVertical) {
            // panelSpan is the view size in cells, rounded up, and overPanelOffset is how far
            // those cells overrun the view. For example, height 950 with cellHeight 100 gives 10
            // and 50.
            panelSpan = ((int)theUIPanel.baseClipRegion.w - 1 + cellHeight) / cellHeight;
            overPanelOffset = (int)(cellHeight * panelSpan - theUIPanel.baseClipRegion.w);
        }
        else {
            panelSpan = ((int)theUIPanel.baseClipRegion.z - 1 + cellWidth) / cellWidth;
            overPanelOffset = (int)(cellWidth * panelSpan - theUIPanel.baseClipRegion.z);
        }
        // RefreshUI's forward step of panelSpan + 3 lines relies on this ring size.
        nodeNum = panelSpan + 1 + 2;

        VellaVexPropNode prevNode = null;
        for (int i = 0; i < nodeNum; i++) {
            var node = new VellaVexPropNode();
            node.CreatePropList(i, oneLineLimitNum, propPrefab, transform);

            node.prevNode = prevNode;
            node.nextNode = null;
            if (i == 0) {
                firstNode = node;
            }
            else {
                prevNode.nextNode = node;
            }
            prevNode = node;
        }
        firstNode.prevNode = prevNode;
        // Closing the ring lets RefreshUI take the last node via firstNode.prevNode.
        prevNode.nextNode = firstNode;

        switch (cellPivot) {
            case CellPivot.topLeft:
                cellOffset = new Vector2(0, 0);
                break;
            case CellPivot.center:
                // A centre pivot shifts each widget half a cell, placing it at its cell's centre.
                cellOffset = new Vector2(0.5f, 0.5f);
                break;
            default:
                cellOffset = Vector2.zero;
                break;
        }
    }
}
