/*
 * Base for a pooled list cell whose visibility follows its data: assigning RelatedPropData shows
 * the object and calls the subclass's ApplyInfo, while assigning null hides it. The root that
 * creates the cell sets thePropRoot.
 */
using UnityEngine;

public abstract class ImprovedUICustomProp : MonoBehaviour {
	public ImprovedUICustomPropRoot thePropRoot;

    private ImprovedUICustomPropData _relatedPropData;
    public ImprovedUICustomPropData RelatedPropData {
        get { return _relatedPropData; }
        set {
            _relatedPropData = value;
            if (_relatedPropData != null) {
                gameObject.SetActive(true);
                ApplyInfo();
            }
            else {
                gameObject.SetActive(false);
            }
        }
    }
    protected abstract void ApplyInfo();

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
