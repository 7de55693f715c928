// Stand-in for NGUI's UITexture (the UI plug-in is not rebuilt): a widget that shows a texture.
using UnityEngine;

public class UITexture : UIWidget
{
	public Texture mainTexture;
}
