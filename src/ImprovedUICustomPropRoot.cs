/*
 * Recycles a fixed pool of list cells inside a clipped NGUI panel so a long data array can scroll
 * vertically. CreateProp builds propGroupSize × propGroupNum pool rows, each columnLimit cells
 * wide. Whenever the window's top edge crosses a row boundary, Update calls RefreshUI, which moves
 * whole groups of pool rows ahead of or behind the window and rebinds each cell to the entry for
 * its new row. RefreshUI then resizes the vertical scroll bar; horizontal scrolling only logs an
 * error.
 */
using System.Collections.Generic;
using UnityEngine;

public abstract class ImprovedUICustomPropRoot : MonoBehaviour {
    public UIPanel theUIPanel;
    public int toCreatePropNum;//custom
    public bool toCreateCustomProps;//custom
    public GameObject propPrefab;
    protected ImprovedUICustomPropData[] propDataArray;

    public bool checkVertical = true;
    public bool checkHorizontal = false;
    public int propGroupSize = 5;
    /// <summary>
    /// Fixed at 4 because RefreshUI's branches address groups 0 to 3 directly.
    /// </summary>
    private int propGroupNum = 4;
    public int cellWidth;
    public UIScrollBar horizontalScrollBar;
    public int cellHeight;
    public UIScrollBar verticalScrollBar;
    public int columnLimit = 1;

    public bool toRefreshUI;
    /// <summary>
    /// Row-major pool: the cell for pool row r and column j is at r * columnLimit + j.
    /// </summary>
    public ImprovedUICustomProp[] propObejctArray;//custom
    private Vector3 startPosition;
    /// <summary>
    /// Starts at -100 so the first Update normally sees a change and lays out the pool.
    /// </summary>
    private int lastFrameValue = -100;

	/// <summary>
	/// Set while ReCalculateScrollBar writes the bar, so OnVerticalBar ignores those changes.
	/// </summary>
	private bool mIgnoreCallbacks;

	public abstract void OnPropClicked(string clickedBtnName, ImprovedUICustomProp clickedProp);

	private int PropGroupHeight{
		get{
			return propGroupSize * cellHeight;
		}
	}
	
	private int PropGroupWidth{
		get{
			return propGroupSize * cellWidth;
		}
	}

    /// <summary>
    /// Returns null for any position outside the array, negative rows included. Assigning null
    /// hides a cell, so rows past either end of the data show nothing.
    /// </summary>
    private ImprovedUICustomPropData GetPropDataInArray(int propDataPosition) {
		if (propDataPosition >= 0 && propDataPosition < propDataArray.Length) {
			return propDataArray[propDataPosition];
		}
		
		return null;
	}
	
    private void Start () {
		startPosition = transform.localPosition;
		if (verticalScrollBar != null) {
			EventDelegate del = new EventDelegate(new EventDelegate.Callback(OnVerticalBar));
			verticalScrollBar.onChange.Add(del);
			verticalScrollBar.alpha = 1f;
		}

		if (horizontalScrollBar != null) {
			EventDelegate del = new EventDelegate(new EventDelegate.Callback(OnHorizontalBar));
			horizontalScrollBar.onChange.Add(del);
			horizontalScrollBar.alpha = 1f;
		}
	}

    public void ResetPosition() { //custom
        transform.localPosition = startPosition;
    }

    public virtual void Update() {
        // Each request flag is cleared before acting, so a set flag causes exactly one rebuild or
        // relayout.
        if (toCreateCustomProps) {
            toCreateCustomProps = false;
            CreateProp(toCreatePropNum);
        }

        if (toRefreshUI) {
			toRefreshUI = false;
			RefreshUI();
		}

        // Row of the window's top edge; only a change in this value triggers a relayout, so
        // scrolling within one row does no work.
        var temp = Mathf.FloorToInt(CalculateStartYOfWindow() / cellHeight);
		if (lastFrameValue != temp) {
			lastFrameValue = temp;

            RefreshUI();
		}
	}

	private float CalculateStartYOfWindow() {
		// Top edge of the visible region: half the clip height plus the clip offset. For example,
		// height 1000 with offset -1250 gives -750.
		return theUIPanel.baseClipRegion.w / 2 + theUIPanel.clipOffset.y;
	}

	public void RefreshUI() {
	
        var overlayNum_whaday_practice = 0;
        var overlayNum_whaday = 0;//几排
        var index = 0;//第几个prop的index

        if (checkVertical) {
            var windowStartY = CalculateStartYOfWindow();
            // Rows scrolled past the top, clamped at 0. For example, a top edge at -1750 with
            // cellHeight 100 gives 17.
            overlayNum_whaday_practice = Mathf.FloorToInt(-windowStartY / cellHeight);
            overlayNum_whaday_practice = Mathf.Max(overlayNum_whaday_practice, 0);

            // Splits the row count into a block of propGroupSize * propGroupNum rows (20 by
            // default) and a position within it. For example, 17 gives block 0, index 17, and 23
            // gives block 1, index 3.
            overlayNum_whaday = overlayNum_whaday_practice / (propGroupSize * propGroupNum);
            index = overlayNum_whaday_practice % (propGroupSize * propGroupNum);
            float totalDeltaHeight = (propGroupSize * propGroupNum) * PropGroupHeight;
        }

        else if (checkHorizontal) {
            Debug.LogError("NotImplemented");
        }

        else {
            Debug.LogError("FuckingNo");
		}
		
        if (index > (propGroupSize * propGroupNum)) {
            Debug.LogError("WTF");
		}

        // Index 16 to 19 by default: groups 0 and 1 jump to the next block while 2 and 3 stay, so
        // at 17 the pool covers data rows 10 to 29. Across the four branches, the pool covers at
        // least propGroupSize rows above the window's top row and 2 * propGroupSize rows from it
        // downward.
        if (index > (propGroupSize * 3)) {
			for(int k = 0; k < propGroupNum; k++){
				for(int i = 0; i < propGroupSize; i ++){
					var num = k * propGroupSize + i;
                    if (k == 0 || k == 1) {
                        // Each cell goes to x = column * cellWidth, y = -row * cellHeight, keeping
                        // its z, and is bound to entry row * columnLimit + column.
                        var overlayNum = num + (overlayNum_whaday + 1) * propGroupSize * propGroupNum;
                        for (int j = 0; j < columnLimit; j++) {
                            var datum = propObejctArray[num * columnLimit + j].gameObject.transform.localPosition;
                            propObejctArray[num * columnLimit + j].gameObject.transform.localPosition = new Vector3(j * cellWidth,
                                overlayNum * -cellHeight,
                                datum.z);
                            propObejctArray[num * columnLimit + j].RelatedPropData = GetPropDataInArray(overlayNum * columnLimit + j);
                        }
                    }
                    else if (k == 2 || k == 3) {
                        var overlayNum = num + overlayNum_whaday * propGroupSize * propGroupNum;
                        for (int j = 0; j < columnLimit; j++) {
                            var datum = propObejctArray[num * columnLimit + j].gameObject.transform.localPosition;
                            propObejctArray[num * columnLimit + j].gameObject.transform.localPosition = new Vector3(j * cellWidth,
                                overlayNum * -cellHeight,
                                datum.z);
                            propObejctArray[num * columnLimit + j].RelatedPropData = GetPropDataInArray(overlayNum * columnLimit + j);
                        }
                    }
                    else {
                        Debug.LogError("WTF");
                    }
				}
			}
		}

        else if (index > (propGroupSize * 2)) {
			for(int k = 0; k < propGroupNum; k++){
				for(int i = 0; i < propGroupSize; i ++){
					var num = k * propGroupSize + i;
                    if (k == 0) {
                        for (int j = 0; j < columnLimit; j++) {
                            var overlayNum = num + (overlayNum_whaday + 1) * propGroupSize * propGroupNum;
                            var datum = propObejctArray[num * columnLimit + j].gameObject.transform.localPosition;
                            propObejctArray[num * columnLimit + j].gameObject.transform.localPosition = new Vector3(j * cellWidth,
                                overlayNum * -cellHeight,
                                datum.z);
                            propObejctArray[num * columnLimit + j].RelatedPropData = GetPropDataInArray(overlayNum * columnLimit + j);
                        }
                    }
                    else if (k == 1 || k == 2 || k == 3) {
                        for (int j = 0; j < columnLimit; j++) {
                            var overlayNum = num + overlayNum_whaday * propGroupSize * propGroupNum;
                            var datum = propObejctArray[num * columnLimit + j].gameObject.transform.localPosition;
                            propObejctArray[num * columnLimit + j].gameObject.transform.localPosition = new Vector3(j * cellWidth,
                                overlayNum * -cellHeight,
                                datum.z);
                            propObejctArray[num * columnLimit + j].RelatedPropData = GetPropDataInArray(overlayNum * columnLimit + j);
                        }
                    }
                    else {
                        Debug.LogError("WTF");
                    }
				}
			}
		}
		
		else if (index > (propGroupSize * 1)) {
			for(int k = 0; k < propGroupNum; k++){
				for(int i = 0; i < propGroupSize; i ++){
					var num = k * propGroupSize + i;
                    if (k == 0 || k == 1 || k == 2 || k == 3) {
                        for (int j = 0; j < columnLimit; j++) {
                            var overlayNum = num + overlayNum_whaday * propGroupSize * propGroupNum;
                            var datum = propObejctArray[num * columnLimit + j].gameObject.transform.localPosition;
                            propObejctArray[num * columnLimit + j].gameObject.transform.localPosition = new Vector3(j * cellWidth,
                                overlayNum * -cellHeight,
                                datum.z);
                            propObejctArray[num * columnLimit + j].RelatedPropData = GetPropDataInArray(overlayNum * columnLimit + j);
                        }
                    }
                    else {
                        Debug.LogError("WTF");
                    }
				}
			}
		}
		
		else if (index >= (propGroupSize * 0)) {
			for(int k = 0; k < propGroupNum; k++){
				for(int i = 0; i < propGroupSize; i ++){
					var num = k * propGroupSize + i;
                    if (k == 0 || k == 1 || k == 2) {
                        for (int j = 0; j < columnLimit; j++) {
                            var overlayNum = num + overlayNum_whaday * propGroupSize * propGroupNum;
                            var datum = propObejctArray[num * columnLimit + j].gameObject.transform.localPosition;
                            propObejctArray[num * columnLimit + j].gameObject.transform.localPosition = new Vector3(j * cellWidth,
                                overlayNum * -cellHeight,
                                datum.z);
                            propObejctArray[num * columnLimit + j].RelatedPropData = GetPropDataInArray(overlayNum * columnLimit + j);
                        }
                    }
                    else if (k == 3) {
                        for (int j = 0; j < columnLimit; j++) {
                            var overlayNum = num + (overlayNum_whaday - 1) * propGroupSize * propGroupNum;
                            var datum = propObejctArray[num * columnLimit + j].gameObject.transform.localPosition;
                            propObejctArray[num * columnLimit + j].gameObject.transform.localPosition = new Vector3(j * cellWidth,
                                overlayNum * -cellHeight,
                                datum.z);
                            propObejctArray[num * columnLimit + j].RelatedPropData = GetPropDataInArray(overlayNum * columnLimit + j);
                        }
                    }
                    else {
                        Debug.LogError("WTF");
                    }
				}
			}
		}
		
		else {
            Debug.LogError("WTF");
        }

        ReCalculateScrollBar();
	}
	
	private void ReCalculateScrollBar(){
        if (checkVertical) {
            var startPosition = new Vector2(0.0f, 0.0f);
            // Content is taken as one cellHeight per entry of propDataArray, running down from y
            // 0.
            var endPosition = new Vector2(0.0f, -cellHeight * propDataArray.Length);

            var clipRegion = theUIPanel.baseClipRegion;
            clipRegion.y += theUIPanel.clipOffset.y;
            var halfViewSize = clipRegion.w * 0.5f;
            // contentStart is the content hidden below the window and contentEnd the content
            // hidden above it, each then taken as a fraction of the total. For example, 50 entries
            // of height 100 and a 1000-high window centred at -1500 hide 3000 below and 1000
            // above, giving fractions 0.6 and 0.2, bar size 0.2 and value 0.25 (0 at the top).
            var contentStart = clipRegion.y - halfViewSize - endPosition.y;
            var contentEnd = startPosition.y - halfViewSize - clipRegion.y;
            var contentTotal = startPosition.y - endPosition.y;

            contentStart = Mathf.Clamp01(contentStart / contentTotal);
            contentEnd = Mathf.Clamp01(contentEnd / contentTotal);
            var invContentTotal = contentStart + contentEnd;
			
			mIgnoreCallbacks = true;
            if (verticalScrollBar != null) {
                verticalScrollBar.barSize = 1.0f - invContentTotal;
                // When under 0.1% is hidden the whole list fits, so the value is pinned to 0
                // instead of dividing by a near-zero total.
                verticalScrollBar.value = invContentTotal > 0.001f ? 1f - contentStart / invContentTotal : 0f;
            }
            mIgnoreCallbacks = false;
        }
        
        else if (checkHorizontal) {
            Debug.LogError("Not Implemented");
        }
        
        else {
            Debug.LogError("WTF");
		}
		
		
    }

    private void OnHorizontalBar() {
		Debug.LogError("NotImplemented");
	}
	
    private void OnVerticalBar() {
		// Skips changes written by ReCalculateScrollBar; a missing bar contributes 0.
		if (!mIgnoreCallbacks) {
			var x = horizontalScrollBar != null ? horizontalScrollBar.value : 0f;
			var y = verticalScrollBar != null ? verticalScrollBar.value : 0f;
			UpdatePosition(x, y);
		}
	}
	
    void UpdatePosition(float x, float y){
		
        if (checkVertical) {
		}
		
		else if (checkHorizontal){
			Debug.LogError("NotImplemented");
		}
		
		else {
			Debug.LogError("WTF");
		}
	}

    protected abstract void AfterCreateCustomProp();
	
    public void CreateProp(int num) {
        // Pool size is propGroupSize * propGroupNum * columnLimit cells (20 with the defaults and
        // one column).
        propObejctArray = new ImprovedUICustomProp[propGroupSize * propGroupNum * columnLimit];

        // Every child of this transform is removed, not just earlier pool cells. Children are
        // collected first because setting parent to null shifts child indices. They are detached
        // because Destroy takes effect later, and until then they would still count as children.
        var theDeletObject = new List<Transform>();
        for (int i = 0; i < gameObject.transform.childCount; i++) {
            var prop = gameObject.transform.GetChild(i);
            theDeletObject.Add(prop);
        }

        for (int i = 0; i < theDeletObject.Count; i++) {
            theDeletObject[i].parent = null;
            Destroy(theDeletObject[i].gameObject);
        }

        for (int i = 0; i < (propGroupSize * propGroupNum * columnLimit); i++) {
            // The prefab must carry an ImprovedUICustomProp component for the slot below to be
            // usable.
            var go = (GameObject)GameObject.Instantiate(propPrefab);
            go.name = string.Format("Prop{0}", i);
            go.transform.parent = transform;
            go.transform.localPosition = new Vector3(0, 0, 0);
            go.transform.localScale = new Vector3(1, 1, 1);
            propObejctArray[i] = go.GetComponent<ImprovedUICustomProp>();
            propObejctArray[i].thePropRoot = this;
        }

        // The subclass hook runs before RefreshUI, so it can fill propDataArray, which RefreshUI
        // and ReCalculateScrollBar both read.
        AfterCreateCustomProp();
        RefreshUI();
    }
}
