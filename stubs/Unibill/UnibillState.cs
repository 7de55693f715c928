// Stand-in for Unibill's UnibillState (billing is not rebuilt): how the biller came up.
namespace Unibill
{
	public enum UnibillState
	{
		SUCCESS,
		SUCCESS_WITH_ERRORS,
		CRITICAL_ERROR,
	}
}
