using System;
using LitJson;

namespace Shark
{
    public class GCSetMissionState
    {
        public static void Execute(object pMsg)
        {
            GC_SetMissionState vMsg = pMsg as GC_SetMissionState;
            if (vMsg == null)
            {
                return;
            }
            GameManager.gameManager.MissionManager.SetMissionState(vMsg.MissionId, vMsg.State, vMsg.SelectNum);

            if (vMsg.MissionId == 154 || (vMsg.MissionId >= 1600 && vMsg.MissionId < 1650))
            {
                CEventManager.Instance.FireEvent(EEventType.Event_MiniMapLogicUpdateDestiny);
            }
#if !RELEASE_PACKAGE
            if (vMsg.State == (int)EMissionState.MISSIONSTATE_FINISH || vMsg.State == (int)EMissionState.MISSIONSTATE_COMMITED)
            {
                Tab_MissionBase TMB;
                if (DataInstance<Tab_MissionBase>.Instance.GetData().TryGetValue(vMsg.MissionId, out TMB))
                {
                    JsonData json = ChanConnector.GetJsonData();
                    if (vMsg.MissionId == 176)
                    {
                        json["event_type"] = "EventMission";
                        json["Type"] = 0 + "";
                        json["Status"] = ((vMsg.State == (int)EMissionState.MISSIONSTATE_FINISH) ? 0 : 1) + "";
                        json["MID"] = vMsg.MissionId + "";
                        SdkEvent.Dot(json);
                    }

                    if (TMB.MissionType == 2)
                    {
                        json["event_type"] = "EventMission";
                        json["Type"] = 3 + "";
                        json["Status"] = ((vMsg.State == (int)EMissionState.MISSIONSTATE_FINISH) ? 0 : 1) + "";
                        json["MID"] = vMsg.MissionId + "";
                        SdkEvent.Dot(json);
                    }
                    else if (TMB.MissionType == 0)
                    {
                        if (GameManager.gameManager.PlayerDataPool.AttrData.Level < 10)
                        {
                            if (vMsg.State == (int)EMissionState.MISSIONSTATE_FINISH)
                            {
                                json["event_type"] = "EventMission";
                                json["Type"] = 0 + "";
                                json["Status"] = 0 + "";
                                json["MID"] = vMsg.MissionId + "";
                                SdkEvent.Dot(json);
                            }
                            else
                            {
                                if(vMsg.MissionId == 67)
                                {
                                    json["event_type"] = "EventMission";
                                    json["Type"] = 0 + "";
                                    json["Status"] = 1 + "";
                                    json["MID"] = vMsg.MissionId + "";
                                    SdkEvent.Dot(json);
                                }
                            }
                        }
                        else
                        {
                            json["event_type"] = "EventMission";
                            json["Type"] = 1 + "";
                            json["Status"] = ((vMsg.State == (int)EMissionState.MISSIONSTATE_FINISH) ? 0 : 1) + "";
                            json["MID"] = vMsg.MissionId + "";
                            SdkEvent.Dot(json);
                        }
                    }
                }
            }
#endif
        }
    }
}
