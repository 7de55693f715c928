// Stand-in for NGUI's UILabel (the UI plug-in is not rebuilt): a text widget.
public class UILabel : UIWidget
{
	public string text = "";
}
