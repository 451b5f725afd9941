// Stand-in for packages the game names in `using` lines but never calls: DOTween (DG.Tweening),
// HyperLanguages (PriroVik.HyperLanguages), Unity's mobile notifications samples (NotificationSamples),
// the Android native plugin's SA.Common.Models, SA.Common.Data and SA.Android.App.Notification, and
// UnityEngine.SocialPlatforms. A namespace exists in C# only with a type in it, so each gets an internal marker.
namespace DG.Tweening { internal static class DOTweenPackageMarker { } }
namespace PriroVik.HyperLanguages { internal static class HyperLanguagesPackageMarker { } }
namespace NotificationSamples { internal static class NotificationSamplesPackageMarker { } }
namespace SA.Common.Models { internal static class SAModelsPackageMarker { } }
namespace SA.Common.Data { internal static class SADataPackageMarker { } }
namespace SA.Android.App.Notification { internal static class SANotificationPackageMarker { } }
namespace UnityEngine.SocialPlatforms { internal static class SocialPlatformsPackageMarker { } }
