// Stand-in for the DOTween tween library: ExtendedButtonControls imports its namespace and calls nothing in it.
namespace DG.Tweening
{
	class Placeholder
	{
	}
}
