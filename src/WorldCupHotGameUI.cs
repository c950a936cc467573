using Shark;
using UnityEngine;

//一文钱欧洲杯玩法, 热门比赛
public class WorldCupHotGameUI : ComponentBase
{
   

}
