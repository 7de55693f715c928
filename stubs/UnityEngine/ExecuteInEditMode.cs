// Stand-in for UnityEngine.ExecuteInEditMode (the editor is not rebuilt): a marker only.
namespace UnityEngine
{
	public class ExecuteInEditMode : System.Attribute
	{
	}
}
