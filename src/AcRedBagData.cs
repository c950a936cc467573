using System.Collections.Generic;
using Shark;

/// <summary>
/// The "TianCiHongFu" red packet activity: its type from the server config, the packets the
/// player has (each unopened, opened, ...) and the packet being opened now.
/// </summary>
public class AcRedBagData
{
    public List<SMDTianCiHongFuData> AcRedbagDataList = new List<SMDTianCiHongFuData>();
    public SMDTianCiHongFuData CurAcRedbagData = null;
    private int m_AcRedBagType = 0;

    public void SetAcRedBagType(int nType)
    {
        m_AcRedBagType = nType;
    }

    /// <summary>The main UI shows the packet button while the activity runs and a packet is unopened.</summary>
    public bool IsRedCanShowMain()
    {
        if (m_AcRedBagType <= 0)
        {
            return false;
        }
        for (int i = 0; i < AcRedbagDataList.Count; i++)
        {
            if (AcRedbagDataList[i] != null && AcRedbagDataList[i].RedPackageStatu == PackageStatu.UnOpen)
            {
                return true;
            }
        }
        return false;
    }
}
