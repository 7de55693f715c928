// Stand-in for Unibill's BillingPlatform (billing is not rebuilt): the store the build is for.
namespace Unibill.Impl
{
	public enum BillingPlatform
	{
		GooglePlay,
		AmazonAppStore,
		AppleAppStore,
	}
}
