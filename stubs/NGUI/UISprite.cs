// Stand-in for NGUI's UISprite (the UI plug-in is not rebuilt): a sprite widget, filled in part.
public class UISprite : UIWidget
{
	public string spriteName = "";
	public bool invert;
	public float fillAmount = 1f;
}
