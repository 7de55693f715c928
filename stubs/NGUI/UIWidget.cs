// Stand-in for NGUI's UIWidget (the UI plug-in is not rebuilt): a drawn element with an alpha.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public float alpha = 1f;
}
