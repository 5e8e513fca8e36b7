// Stand-in for Unity IAP (UnityEngine.Purchasing): the store-specific extension provider. The game only keeps it,
// so it has no members.
namespace UnityEngine.Purchasing
{
	public interface IExtensionProvider
	{
	}
}
