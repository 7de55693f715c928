// Stand-in for NGUI's UITable (the UI plug-in is not rebuilt): a container of child widgets in order.
using System.Collections.Generic;
using UnityEngine;

public class UITable : MonoBehaviour
{
	public List<Transform> children
	{
		get { return new List<Transform>(transform.children); }
	}
}
