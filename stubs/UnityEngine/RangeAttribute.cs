// Stand-in for UnityEngine.RangeAttribute (the editor is not rebuilt): the inspector's slider bounds.
namespace UnityEngine
{
	public class RangeAttribute : System.Attribute
	{
		public readonly float min;
		public readonly float max;

		public RangeAttribute(float min, float max)
		{
			this.min = min;
			this.max = max;
		}
	}
}
