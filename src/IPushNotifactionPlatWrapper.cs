/// <summary>
/// The platform push SDK: push registration and a few device helpers (restart, clipboard).
/// </summary>
public interface IPushNotifactionPlatWrapper
{
    void jpushSetDebugMode(bool enableLog);
    void requestRegistrationID();
    int RestartApp();
    void CopyTextToClipboard(string text);
}
