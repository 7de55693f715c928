// Stand-in for UnityEngine.Texture (art is not rebuilt): a named blank image.
namespace UnityEngine
{
	public class Texture : Object
	{
	}
}
