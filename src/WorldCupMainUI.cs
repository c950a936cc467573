using Shark;
using UnityEngine;

//一文钱欧洲杯玩法, 主界面
public class WorldCupMainUI : ComponentBase
{
   

}
