/*
 * Keeps one persistent instance of this component only on Android360 builds and starts a Java
 * plugin class there in Awake. On any other device the object destroys itself, instance stays
 * null, and ShowAd does nothing.
 */
using System;
using UnityEngine;

public class Ad360 : MonoBehaviour
{
    private static Ad360 instance;

    private void Awake()
    {
        if (Version.Device == UnityUtils.Device.Android360)
        {
            DontDestroyOnLoad(gameObject);
            instance = this;
            using (AndroidJavaClass jcExchange = new AndroidJavaClass("com.fenlezo.plugin360.Exchange"))
            {
                jcExchange.CallStatic("init", "YOUR_APP_KEY");
            }
        }
        else
        {
            Destroy(gameObject);
        }
    }

    public static void ShowAd()
    {
        if (instance != null)
        {
            using (AndroidJavaClass jcExchange = new AndroidJavaClass("com.fenlezo.plugin360.Exchange"))
            {
                jcExchange.CallStatic("showAd");
            }
        }
    }
}
