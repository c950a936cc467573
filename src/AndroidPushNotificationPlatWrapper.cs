/*
 * Android push-notification wrapper whose only working member is RestartApp, which calls
 * restartApp on the plugin named by PLUGIN_NAME and returns its integer result. Every other
 * interface method has an empty body, so tag, local-notification and clipboard calls have no
 * effect here.
 */
using System.Collections.Generic;

using UnityEngine;

internal class AndroidPushNotificationPlatWrapper : IPushNotifactionPlatWrapper
{
    const string PLUGIN_NAME = "JPush";
    #region ILocalNotificationPlatWrapper接口 
    public void addLocalNotification(string strJson)
    {

    }

    public void SetTags(int seq, string strJson)
    {

    }

    public void SetTags(List<string> tags)
    {

    }

    public void removeLocalNotification(string name)
    {

    }

    public void jpushSetDebugMode( bool enableLog)
    {

    }

    public void clearAllLocalNotification()
    {

    }
    public void requestRegistrationID()
    {

    }
    public void removeLocalNotification(int id)
    {

    }

    public int RestartApp()
    {
        return AndroidFuction.CallPluginMethod<int>(PLUGIN_NAME, "restartApp");
    }

    public void CopyTextToClipboard(string text)
    {

    }

    #endregion
}
