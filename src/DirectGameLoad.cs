using System.Collections;

/// <summary>
/// The load logic of a build whose script layer is compiled into the same assembly: nothing to load,
/// HotFixStart starts directly.
/// </summary>
public class DirectGameLoad : GameLoadBase
{
    public override IEnumerator LoadAssembly()
    {
        HotFixStart.Start();
        yield break;
    }
}
