// Stand-in for UnityEngine.SerializeField (the editor is not rebuilt): a marker only.
namespace UnityEngine
{
	public class SerializeField : System.Attribute
	{
	}
}
