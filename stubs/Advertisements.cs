// Stand-in for Unity Ads' namespace, which the menu imports and does not use.
namespace UnityEngine.Advertisements {
}
