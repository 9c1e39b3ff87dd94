/*
 * Shows a Unity Ads advertisement whenever ShowAd is called.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAdsScript : MonoBehaviour
{
    public void ShowAd()
    {
        Advertisement.Show();
    }
}
