// Stand-ins for namespaces that the scripts import and never call: Unity UI, Unity Ads, Unity IAP and DOTween.
namespace UnityEngine.UI { }
namespace UnityEngine.Advertisements { }
namespace UnityEngine.Purchasing { }
namespace DG.Tweening { }
