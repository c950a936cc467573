using Shark;

/// <summary>
/// Asks the server to open the ancient-seal search (CG_OpenSearchAncientSealUI).
/// </summary>
public class CG_OpenSearchAncientSealUI_RetHandler
{
    public static void Execute()
    {
        CG_OpenSearchAncientSealUI msg = new CG_OpenSearchAncientSealUI();
        NetworkSystem.Instance.SendMessage(msg);
    }
}
