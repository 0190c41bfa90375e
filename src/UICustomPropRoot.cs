using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Root of a list: CreateProp builds one row from propPrefab for each entry, in customPropList
/// order, and the subclass fills each row through its component. A UIGrid or UITable on the root
/// places the rows.
/// </summary>
public class UICustomPropRoot : MonoBehaviour
{
	public GameObject propPrefab;

	public List<GameObject> customPropList = new List<GameObject>();

	/// <summary>
	/// Replaces the rows with num fresh copies of propPrefab under this root.
	/// </summary>
	public void CreateProp(int num)
	{
		Clear();

		for (int i = 0; i < num; i++)
		{
			GameObject go = NGUITools.AddChild(gameObject, propPrefab);
			go.name = string.Format("Prop{0}", i);
			go.SetActive(true);

			UICustomProp prop = go.GetComponent<UICustomProp>();
			if (prop != null)
			{
				prop.thePropRoot = this;
			}

			customPropList.Add(go);
		}

		Reposition();
	}

	/// <summary>
	/// Removes every row. They are taken off the root at once, because Destroy waits for the end of
	/// the frame.
	/// </summary>
	public void Clear()
	{
		for (int i = 0; i < customPropList.Count; i++)
		{
			if (customPropList[i] != null)
			{
				customPropList[i].transform.parent = null;
				Destroy(customPropList[i]);
			}
		}
		customPropList.Clear();
	}

	private void Reposition()
	{
		UIGrid grid = GetComponent<UIGrid>();
		if (grid != null)
		{
			grid.Reposition();
			return;
		}

		UITable table = GetComponent<UITable>();
		if (table != null)
		{
			table.Reposition();
		}
	}
}
