/*
 * Row holding a single public tips label; nothing here assigns it.
 */
using UnityEngine;
using UnityEngine.UI;
using Newtonsoft.Json.Linq;
using Shark;

public class PvPRewardTipsTableItem : ComponentBase
{
    public UILabel m_tipsLabel;
}
