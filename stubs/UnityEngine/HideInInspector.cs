// Stand-in for UnityEngine.HideInInspector (the editor is not rebuilt): a marker only.
namespace UnityEngine
{
	public class HideInInspector : System.Attribute
	{
	}
}
