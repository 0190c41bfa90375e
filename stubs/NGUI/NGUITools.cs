// Stand-in for the NGUI interface kit: NGUITools, helpers for making and finding interface objects.
using UnityEngine;

public static class NGUITools
{
	// The interface sounds' volume, 0 to 1.
	public static float soundVolume = 1f;

	// Plays an interface sound; nothing sounds here, so no source is made.
	public static AudioSource PlaySound(AudioClip clip, float volume)
	{
		return null;
	}

	// A copy of prefab under parent, at the parent's origin, in the parent's layer.
	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject go = parent != null
			? (GameObject)Object.Instantiate(prefab, parent.transform, false)
			: (GameObject)Object.Instantiate(prefab);
		Transform t = go.transform;
		t.localPosition = Vector3.zero;
		t.localRotation = Quaternion.identity;
		t.localScale = Vector3.one;
		if (parent != null) go.layer = parent.layer;
		return go;
	}

	// The nearest component of that type on go or above it.
	public static T FindInParents<T>(GameObject go) where T : Component
	{
		if (go == null) return null;
		for (Transform t = go.transform; t != null; t = t.parent)
		{
			T[] found = t.GetComponents<T>();
			if (found.Length > 0) return found[0];
		}
		// None is known: a blank placeholder answers with the one its prefab would have had.
		return go.GetComponent<T>();
	}

	public static bool GetActive(GameObject go)
	{
		return go != null && go.activeInHierarchy;
	}

	public static bool GetActive(Behaviour mb)
	{
		return mb != null && mb.enabled && mb.gameObject.activeInHierarchy;
	}

	// The object and everything under it go to that layer.
	public static void SetLayer(GameObject go, int layer)
	{
		go.layer = layer;
		for (int i = 0; i < go.transform.childCount; i++) SetLayer(go.transform.GetChild(i).gameObject, layer);
	}

	// Fits the object's box collider to its widget.
	public static void UpdateWidgetCollider(GameObject go)
	{
		if (go == null) return;
		BoxCollider box = go.GetComponent<BoxCollider>();
		UIWidget[] widgets = go.GetComponents<UIWidget>();
		if (box == null || widgets.Length == 0) return;
		UIWidget w = widgets[0];
		Vector2 offset = w.pivotOffset;
		box.center = new Vector3((0.5f - offset.x) * w.width, (0.5f - offset.y) * w.height, box.center.z);
		box.size = new Vector3(w.width, w.height, box.size.z);
	}
}
