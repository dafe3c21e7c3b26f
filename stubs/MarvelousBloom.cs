// Stand-in for Marvelous Bloom: an empty image effect.
namespace Kirnu
{
    public class MarvelousBloom : UnityEngine.MonoBehaviour { }
}
