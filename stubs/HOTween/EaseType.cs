// Stand-in for HOTween's EaseType (the tween plug-in is not rebuilt): the easings the scripts ask for.
namespace Holoville.HOTween
{
	public enum EaseType
	{
		Linear,
		EaseOutCubic,
	}
}
