/// <summary>
/// The iOS channel SDK. Its native side is not part of this build, so on iOS the client behaves
/// as on the desktop: the typed account, no payments.
/// </summary>
public class IOSPlatformWrapper : FakePlatformWrapper
{
    public IOSPlatformWrapper(ChanConnector cnt) : base(cnt)
    {
    }
}
