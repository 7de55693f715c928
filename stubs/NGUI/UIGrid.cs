// Stand-in for NGUI's UIGrid (the UI plug-in is not rebuilt): lays its active children in a row.
using UnityEngine;

public class UIGrid : MonoBehaviour
{
	public float cellWidth = 200f;

	public void Reposition()
	{
		int index = 0;
		foreach (Transform child in transform.children)
		{
			if (child.gameObject.activeSelf)
			{
				child.localPosition = new Vector3(cellWidth * index++, 0f, 0f);
			}
		}
	}
}
