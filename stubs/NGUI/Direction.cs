// Stand-in for NGUI's AnimationOrTween.Direction (the UI plug-in is not rebuilt).
namespace AnimationOrTween
{
	public enum Direction
	{
		Reverse = -1,
		Forward = 1,
	}
}
