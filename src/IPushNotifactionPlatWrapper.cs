using System.Collections.Generic;

/// <summary>
/// The platform push SDK: local notifications, push tags and registration, and a few device helpers (restart, clipboard).
/// </summary>
public interface IPushNotifactionPlatWrapper
{
    void addLocalNotification(string strJson);
    void SetTags(int seq, string strJson);
    void SetTags(List<string> tags);
    void removeLocalNotification(string name);
    void jpushSetDebugMode(bool enableLog);
    void clearAllLocalNotification();
    void requestRegistrationID();
    void removeLocalNotification(int id);
    int RestartApp();
    void CopyTextToClipboard(string text);
}
