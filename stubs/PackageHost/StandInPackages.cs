// Host side of the package stand-ins (not part of any package): StandInPackages.Reset() forgets what the
// stand-ins for Ads, IAP, the Android plugin, Ultimate Mobile, NetPromo and ProCamera2D have recorded or
// hold open (ads initialisation and shown list, purchase approval, open dialogs, permission grants, pending
// requests and listeners, promo listeners, toasts, scheduled notifications, shares, shake total).
// UnityEngine.Host.Reset() calls it.
using SA.Common.Pattern;

public static class StandInPackages
{
    public static void Reset()
    {
        UnityEngine.Advertisements.Advertisement.HostReset();
        UnityEngine.Purchasing.StandardPurchasingModule.HostReset();
        SA.Android.App.AndroidDialog.HostReset();
        PermissionsManager.HostReset();
        AndroidToast.HostReset();
        Singleton<AndroidNotificationManager>.Instance.HostReset();
        UM_ShareUtility.HostReset();
        RensaVia.NetPromo.NetState.HostReset();
        Com.LuisPedroFonseca.ProCamera2D.ProCamera2DShake.TotalShakes = 0;
    }
}
