// Stands in for the game's server: one client connection. Reads the client's frames, logs each
// message and answers it: login, ping, reconnect, billing asks (always unpaid), another role's
// detail, a PK mode change, and the script's replies ("on CG_Xxx ..." lines).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using Shark;

namespace GameServer
{
    public class Session
    {
        const int NOT_PAID = 1;

        Server m_Server;
        TcpClient m_Client;
        NetworkStream m_Stream;
        Role m_Role;
        // While the login's messages are made, their frames gather here and go out together.
        MemoryStream m_Batch;
        // Set at login: the script starts once the client has entered the scene.
        bool m_ScriptPending;

        public Session(Server server, TcpClient client)
        {
            m_Server = server;
            m_Client = client;
            m_Stream = client.GetStream();
        }

        public void Run()
        {
            m_Server.Log("client connected");
            try
            {
                while (true)
                {
                    byte[] frame = ReadFrame();
                    if (frame == null)
                        break;
                    if (frame.Length < 2)
                        continue;
                    object msg = ProtoNetSerializeHelper.Decode(frame, frame.Length);
                    if (msg == null)
                    {
                        m_Server.Log("recv unknown opcode " + ((frame[0] << 8) | frame[1]));
                        continue;
                    }
                    m_Server.OnReceived(msg);
                    Answer(msg);
                }
            }
            catch (Exception ex)
            {
                m_Server.Log("connection error: " + ex.Message);
            }
            m_Client.Close();
            m_Server.Log("client disconnected");
        }

        void Answer(object msg)
        {
            if (msg is Msg_Ping)
            {
                Msg_Pong pong = new Msg_Pong();
                pong.send_ping_time = ((Msg_Ping)msg).send_ping_time;
                pong.send_pong_time = DateTime.Now.Ticks / 10000;
                Send(pong);
            }
            else if (msg is Msg_CS_Ask_Login)
            {
                OnLogin((Msg_CS_Ask_Login)msg);
            }
            else if (msg is CG_ENTER_SCENE_OK)
            {
                if (m_ScriptPending)
                    RunScript();
                m_ScriptPending = false;
            }
            else if (msg is CG_ReconnectWithSession)
            {
                string account = m_Server.AccountOfSession(((CG_ReconnectWithSession)msg).Session);
                if (account != null)
                    m_Role = m_Server.GetRole(account);
                GC_ReconnectWithSession_Ret ret = new GC_ReconnectWithSession_Ret();
                ret.result = account != null ? 0 : 1;
                Send(ret);
            }
            else if (msg is CG_ReconnectCreateObj_Ask)
            {
                if (m_Role != null)
                    Send(CreatePlayer());
            }
            else if (msg is CG_Recharge_Ask)
            {
                GC_Recharge_Ret ret = new GC_Recharge_Ret();
                ret.ret = "unpaid";
                ret.orderId = "";
                Send(ret);
            }
            else if (msg is CG_CreateOrder_Ask)
            {
                // No order is made.
                GC_CreateOrder_Ret ret = new GC_CreateOrder_Ret();
                ret.OrderId = 0;
                ret.ProductId = ((CG_CreateOrder_Ask)msg).ProductId;
                Send(ret);
            }
            else if (msg is CG_BillingCallback_Ask)
            {
                GC_BillingCallback_Ret ret = new GC_BillingCallback_Ret();
                ret.OrderId = ((CG_BillingCallback_Ask)msg).OrderId;
                ret.Result = NOT_PAID;
                Send(ret);
            }
            else if (msg is CG_PaymentVerify_Ask)
            {
                CG_PaymentVerify_Ask ask = (CG_PaymentVerify_Ask)msg;
                GC_PaymentVerify_Ret ret = new GC_PaymentVerify_Ret();
                ret.Result = NOT_PAID;
                ret.ProductId = ask.ProductId ?? "";
                ret.OrderId = ask.OrderId ?? "";
                Send(ret);
            }
            else if (msg is CG_RechargeOrderId_Ask)
            {
                GC_RechargeOrderId_Ret ret = new GC_RechargeOrderId_Ret();
                ret.OrderId = "";
                Send(ret);
            }
            else if (msg is CG_ChatSendMsg)
            {
                // The chat goes back to the sender as to every member of the channel; no other
                // player is online here.
                CG_ChatSendMsg ask = (CG_ChatSendMsg)msg;
                GC_ChatGetMsg chat = new GC_ChatGetMsg();
                chat.Message = ask.Message;
                chat.MsgType = ask.MsgType;
                chat.url.AddRange(ask.UrlData);
                chat.SenderId = m_Role.Guid;
                chat.SenderName = m_Role.Name;
                chat.MenPai = m_Role.MenPai;
                chat.Level = m_Role.Level;
                chat.Sex = m_Role.Sex;
                chat.Result = (int)EChatSendResult.ECHAT_SUCCESS;
                chat.SendTime = DateTime.Now.Ticks;
                Send(chat);
            }
            else if (msg is CG_CheckOtherPlayerInfo)
            {
                // The detail of another account's role kept here; a player whom only the script
                // names is answered by the script's "on CG_CheckOtherPlayerInfo" lines.
                CG_CheckOtherPlayerInfo ask = (CG_CheckOtherPlayerInfo)msg;
                Role other = m_Server.RoleOfGuid(ask.Guid);
                if (other != null)
                {
                    GC_DetailAttribute_Other detail = new GC_DetailAttribute_Other();
                    detail.Guid = other.Guid;
                    detail.ObjId = other.ServerId;
                    detail.UserName = other.Name;
                    detail.Level = other.Level;
                    detail.MenPai = other.MenPai;
                    detail.Sex = other.Sex;
                    detail.HpMax = other.HpMax;
                    detail.GuildMemberRequest = ask.GuildRequest;
                    if (ask.isRightSpecified)
                        detail.IsRight = ask.isRight;
                    Send(detail);
                }
            }
            else if (msg is CG_ChangePkModel)
            {
                // The role takes the mode asked for; the next scene entry sends it again.
                m_Role.PkMode = ((CG_ChangePkModel)msg).PkModelId;
                GC_ChangePkModel ret = new GC_ChangePkModel();
                ret.PkModelId = m_Role.PkMode;
                Send(ret);
            }
            else if (msg is CG_RequestBuyGoods_Ask)
            {
                // Nothing is offered for sale.
                GC_RequestBuyGoods_Ret ret = new GC_RequestBuyGoods_Ret();
                ret.GoodsParam = "";
                Send(ret);
            }
            // The script's replies to this message.
            foreach (object reply in m_Server.ReadScript(msg.GetType().Name))
                Send(reply);
        }

        /// <summary>
        /// Accepts any account that is not empty and puts its role into its scene: GC_LOGIN_RET,
        /// GC_ENTER_SCENE, the main player and its attributes and money, its missions, its open
        /// functions; the script follows once the client has entered the scene (CG_ENTER_SCENE_OK).
        /// </summary>
        void OnLogin(Msg_CS_Ask_Login ask)
        {
            GC_LOGIN_RET ret = new GC_LOGIN_RET();
            ret.validateresult = 0;
            if (string.IsNullOrEmpty(ask.strAccount))
            {
                ret.result = (int)LoginCode.LoginCode_NotValid;
                ret.session = "";
                Send(ret);
                return;
            }
            m_Role = m_Server.GetRole(ask.strAccount);
            ret.result = 0;
            ret.session = m_Server.NewSession(ask.strAccount);
            Send(ret);
            m_Server.Log("login " + ask.strAccount + " (channel " + ask.channelId + "), role " + m_Role.Name + " id " + m_Role.ServerId);

            GC_ENTER_SCENE enter = new GC_ENTER_SCENE();
            enter.sceneclass = m_Role.SceneClass;
            enter.sceneinst = 1;
            enter.mainplayerserverid = m_Role.ServerId;
            enter.posX = m_Role.PosX;
            enter.posZ = m_Role.PosZ;
            enter.posY = 0;
            enter.defaultpkmode = m_Role.PkMode;
            enter.Hp = m_Role.Hp;
            // The role's start messages go out together behind GC_ENTER_SCENE, as the client
            // reads them in the frame that takes GC_ENTER_SCENE.
            m_Batch = new MemoryStream();
            Send(enter);

            // The role's base data, its soul powers and its friends (none).
            GC_UserBaseData baseData = BaseData();
            m_Server.ApplyScriptFields(baseData);
            // A role in a guild comes with its guild's alerts.
            if (baseData.GuildId != -1 && baseData.GuildAlert == null)
                baseData.GuildAlert = new SMDGuildAlert();
            Send(baseData);
            GC_UnlockingSoulPower soulPower = new GC_UnlockingSoulPower();
            soulPower.SoulPowerData = new SMDSoulPowerData();
            soulPower.SoulPowerData.PowerDataUnit.Add(new SoulPowerDataUnit { Id = 11, Level = 1 });
            Send(soulPower);
            GC_SyncFriends friends = new GC_SyncFriends();
            friends.Friends = new SMDFriend();
            friends.Guid = m_Role.Guid;
            Send(friends);

            // The role's skill plan (one, nothing upgraded), which the skill bar reads with its
            // MenPai's skills; the client takes plans through this message's handler.
            GC_ChangeActiveChangeShenTong plans = new GC_ChangeActiveChangeShenTong();
            plans.ChangeShenTongInfo.Add(new SMDChangeShenTongInfo { Name = "1" });
            Send(plans);

            Send(CreatePlayer());

            // The role's own skills: its occupation's, at level 1.
            GC_RefreshSkillList skills = new GC_RefreshSkillList();
            skills.MenPaiId = m_Role.MenPai;
            foreach (int id in Server.OccupationSkills(m_Role.MenPai))
                skills.OwnSkills.Add(new SMDSkill { ExId = id, Level = 1 });
            Send(skills);

            GC_DetailAttribute attr = new GC_DetailAttribute();
            attr.HpMax = m_Role.HpMax;
            attr.CurHp = m_Role.Hp;
            attr.MoveSpeed = 5f;
            Send(attr);

            GC_Sync_Coin coin = new GC_Sync_Coin();
            coin.m_ObjId = m_Role.ServerId;
            Send(coin);

            // The role's VIP level (none); the client sets its chat timers from it.
            GC_VipLevel vip = new GC_VipLevel();
            vip.VipInfo = new SMDVIPInfo();
            Send(vip);

            // The role's mission data: none done, the missions a script line GC_Sync_MissionList gives.
            GC_Sync_MissionList missions = new GC_Sync_MissionList();
            missions.missionData = new SMDMission { MissionData = new byte[4096 * 4], MissionCommitFlag = new byte[512], MissionFlag = new byte[512], AchievementFlag = new byte[512] };
            m_Server.ApplyScriptFields(missions);
            Send(missions);

            // The role's inherit (ShenWangZhanJia) data: at section 0, no rewards taken.
            GC_GetInheritReward inherit = new GC_GetInheritReward();
            inherit.InheritData = new SMDInheritData { FirstMov = false };
            Send(inherit);

            // The role's privileges: none bought.
            Send(new GC_Privilege_Ret());

            // The role's functions of its level are open.
            GC_SyncFunctionOpen functions = new GC_SyncFunctionOpen();
            functions.FunctionOpenData = Server.FunctionsOpenAt(m_Role.Level);
            Send(functions);
            // The server's config: its open date (today, YYYYMMDD) and no activities; the world-cup
            // times are that day as YYYYMMDDHHmm, as the client builds dates from them.
            GC_ServerConfig config = new GC_ServerConfig();
            config.DataServerOpen = DateTime.Now.Year * 10000 + DateTime.Now.Month * 100 + DateTime.Now.Day;
            long day = config.DataServerOpen * 10000L;
            config.WorldCupBeginTime = day;
            config.WorldCupEndTime = day;
            config.WorldCupPointShopEndTime = day;
            config.WorldCupNotActiveTime = day;
            config.WorldCupRankRewardTime = day;
            Send(config);
            lock (m_Stream)
                m_Stream.Write(m_Batch.GetBuffer(), 0, (int)m_Batch.Length);
            m_Batch = null;
            m_ScriptPending = true;
        }

        /// <summary>
        /// The script goes on by itself (its waits hold back only its own messages).
        /// </summary>
        void RunScript()
        {
            List<object> script = m_Server.ReadScript();
            System.Threading.Thread thread = new System.Threading.Thread(() =>
            {
                try
                {
                    foreach (object msg in script)
                    {
                        if (msg is TimeSpan)
                            System.Threading.Thread.Sleep((TimeSpan)msg);
                        else
                            Send(msg);
                    }
                }
                catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException)
                {
                    m_Server.Log("script ended: the client has gone");
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// GC_UserBaseData from the role: its bag size, realm level and guild, and one piece of each
        /// growth system (pet, rune, blood, BenYuan, JiLing, artifact, LingBao, JuHun, wing, ...) at
        /// level 1, and a welcome mail.
        /// </summary>
        GC_UserBaseData BaseData()
        {
            GC_UserBaseData data = new GC_UserBaseData();
            data.Guid = m_Role.Guid;
            data.BagSizeDefault = m_Role.BagSize;
            data.m_RealmBigLevel = m_Role.RealmBigLevel;
            data.m_RealmSmallLevel = m_Role.RealmSmallLevel;
            data.GuildId = m_Role.GuildId;
            data.CurHp = m_Role.Hp;
            data.VipInfo = new SMDVIPInfo();
            data.PetData = new SMDPetData { Level = 1, SmallLevel = 1 };
            data.RuneData = new SMDRuneData();
            data.RuneData.RuneBagList.Add(new SMDRuneDataUnit { Guid = 1, Id = 1, Level = 1 });
            data.BloodData = new SMDBloodData { Level = 1 };
            data.BenYuanData = new SMDBenYuanData();
            data.BenYuanData.BagList.Add(new SMDBenYuanItemUnit { Guid = 1, Id = 104000001, Level = 1 });
            data.JiLingData = new SMDJiLingData { JiLingAttrPercent = 1, WuHunJiLingData = new SMDWuHunJiLingData { WuHunLevel = 1 } };
            data.ArtifactData = new SMDArtifactData();
            data.ArtifactData.ArtifactList.Add(new SMDArtifactUnit { Id = 1, Level = 1 });
            data.LingBaoData = new SMDLingBaoData();
            data.LingBaoData.LingBaoList.Add(new SMDLingBaoUnit { Id = 1, Level = 1 });
            data.JuHunData = new SMDJuHunData();
            data.JuHunData.JuHunBagList.Add(new SMDJuHunDataUnit { Guid = 1, Id = 1, Level = 1 });
            data.XingHunData = new SMDXingHunData { Level = 1 };
            data.LingGangData = new SMDLingGangData { LingGangLevel = 1 };
            data.YuanShenData = new SMDYuanShenData { YuanShenLevel = 1 };
            data.WingUnits.Add(new SMDWingUnit { Id = 1, SmallLevel = 1 });
            data.Mails.Add(new SMDMailData { MailGuid = 1, ReceiverGuid = m_Role.Guid, SendTime = DateTime.Now.Ticks, Title = "Welcome", Content = "Welcome to the local server" });
            data.ChangeShenTongInfo.Add(new SMDChangeShenTongInfo { Name = "1" });
            return data;
        }

        GC_CREATE_PLAYER CreatePlayer()
        {
            GC_CREATE_PLAYER player = new GC_CREATE_PLAYER();
            player.serverId = m_Role.ServerId;
            player.guid = m_Role.Guid;
            player.sceneClass = m_Role.SceneClass;
            player.sceneInst = 1;
            player.posX = m_Role.PosX;
            player.posZ = m_Role.PosZ;
            player.name = m_Role.Name;
            player.nMenPai = m_Role.MenPai;
            player.Sex = m_Role.Sex;
            player.nLevel = m_Role.Level;
            player.MoveSpeed = 5f;
            return player;
        }

        void Send(object msg)
        {
            byte[] payload = ProtoNetSerializeHelper.Encode(msg);
            if (payload == null)
            {
                m_Server.Log("could not encode " + msg.GetType().Name);
                return;
            }
            MemoryStream ms = new MemoryStream();
            uint len = (uint)payload.Length;
            while (len >= 0x80)
            {
                ms.WriteByte((byte)(len | 0x80));
                len >>= 7;
            }
            ms.WriteByte((byte)len);
            ms.Write(payload, 0, payload.Length);
            if (m_Batch != null)
                m_Batch.Write(ms.GetBuffer(), 0, (int)ms.Length);
            else
                lock (m_Stream)
                    m_Stream.Write(ms.GetBuffer(), 0, (int)ms.Length);
            m_Server.Log("send " + msg.GetType().Name);
        }

        /// <summary>
        /// One frame's payload (opcode and body), or null when the client has closed.
        /// </summary>
        byte[] ReadFrame()
        {
            int len = 0;
            for (int shift = 0; ; shift += 7)
            {
                int b = m_Stream.ReadByte();
                if (b < 0)
                    return null;
                len |= (b & 0x7F) << shift;
                if ((b & 0x80) == 0)
                    break;
            }
            byte[] buf = new byte[len];
            int read = 0;
            while (read < len)
            {
                int n = m_Stream.Read(buf, read, len - read);
                if (n <= 0)
                    return null;
                read += n;
            }
            return buf;
        }
    }
}
