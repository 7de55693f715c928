// Stand-in for NGUI's UIToggle (the UI plug-in is not rebuilt): an on/off button's state.
using UnityEngine;

public class UIToggle : MonoBehaviour
{
	public bool value;
}
