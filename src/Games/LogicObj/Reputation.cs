/*
 * Decides how characters relate to the main player: their reputation, whether they count as enemy,
 * friend or neutral, and which outline colour and name board other players get. GetObjReputionType
 * does the core work. It starts from a relation table row for the target's force, and for other
 * players it adds PK mode, PK list, guild, team and scene rules. IsEnemy, IsFriend and IsNeutral
 * build on its result. All members are static and share a cached main player and a cache of
 * relation rows.
 */
namespace Games.LogicObj
{
    using Games;
    using Games.GlobeDefine;
    using Shark;
    using System;
    using System.Collections.Generic;

    public class Reputation
    {
        /// <summary>
        /// Filled on the first GetObjReputionType call that finds a main player, then reused
        /// without asking ObjManager again.
        /// </summary>
        private static Obj_MainPlayer m_MainPlayer = null;
        /// <summary>
        /// Relation rows keyed by force; a null lookup result is cached as well, so a missing row
        /// is not queried again.
        /// </summary>
        private static Dictionary<int, Tab_Relation> m_TabRelations = new Dictionary<int, Tab_Relation>();

        public static CharacterDefine.REPUTATION_TYPE GetObjReputionType(Obj_Character objChar, int nRunningScene = -1, int nPkModelId = -1, int nForce = -1)
        {
            if (m_MainPlayer == null)
            {
                m_MainPlayer = Singleton<ObjManager>.GetInstance().m_MainPlayer;
            }
            if (m_MainPlayer == null)
            {
                return CharacterDefine.REPUTATION_TYPE.REPUTATION_INVALID;
            }
            if (objChar == null)
            {
                return CharacterDefine.REPUTATION_TYPE.REPUTATION_INVALID;
            }
            GameManager gameManager = GameManager.gameManager;
            // A negative argument means the current state is used: the running scene, the PK model
            // cached on scene entry, or the main player's force.
            if (nRunningScene < 0)
            {
                nRunningScene = gameManager.m_RunningScene;
            }
            if (nPkModelId < 0)
            {
                nPkModelId = gameManager.PlayerDataPool.m_EnterSceneCache.m_PkModelId;
            }
            if (nForce < 0)
            {
                nForce = gameManager.PlayerDataPool.m_MainPlayerBaseAttr.m_nForce;
            }
            CharacterDefine.REPUTATION_TYPE neutral = CharacterDefine.REPUTATION_TYPE.REPUTATION_INVALID;
            Tab_Relation dataById = null;
            if (!m_TabRelations.ContainsKey(objChar.m_BaseAttr.m_nForce))
            {
                dataById = DataInstance<Tab_Relation>.Instance.GetDataById(objChar.m_BaseAttr.m_nForce);
                m_TabRelations.Add(objChar.m_BaseAttr.m_nForce, dataById);
            }
            else
            {
                dataById = m_TabRelations[objChar.m_BaseAttr.m_nForce];
            }
            if (dataById != null)
            {
                // The main player's force indexes the target force's relation list, and an index
                // outside it gives invalid; with no row, the base value stays invalid.
                if ((nForce < 0) || (nForce >= dataById.Relation_List.Count))
                {
                    gameManager = null;
                    return CharacterDefine.REPUTATION_TYPE.REPUTATION_INVALID;
                }
                neutral = (CharacterDefine.REPUTATION_TYPE) dataById.Relation_List[nForce];
            }
            // The main player is always a friend, whatever the table says.
            if (objChar.m_ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_MAIN_PLAYER)
            {
                gameManager = null;
                return CharacterDefine.REPUTATION_TYPE.REPUTATION_FRIEND;
            }
            // Only other players whose table value is friend can be turned hostile below; every
            // other case returns the table value.
            if ((objChar.m_ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_OTHER_PLAYER) && (neutral == CharacterDefine.REPUTATION_TYPE.REPUTATION_FRIEND))
            {
                Obj_OtherPlayer player2 = objChar as Obj_OtherPlayer;
                if (player2 != null)
                {
                    if ((player2.m_nPkModle == 1) && player2.IsInMainPlayerPKList)
                    {
                        gameManager = null;
                        return CharacterDefine.REPUTATION_TYPE.REPUTATION_HOSTILE;
                    }
                    if (m_MainPlayer.m_nPkModle == 1)
                    {
                        gameManager = null;
                        return CharacterDefine.REPUTATION_TYPE.REPUTATION_HOSTILE;
                    }
                    if (player2.IsWildEnemyForMainPlayer)
                    {
                        gameManager = null;
                        return CharacterDefine.REPUTATION_TYPE.REPUTATION_HOSTILE;
                    }
                    // Bit 1 means same guild, bit 2 same team, and bit 4 is always set. Hostility
                    // needs every set bit to also be set in a PK mask. For example, same team but
                    // different guild gives 6. A scene PkDefault of 7 makes the player hostile (6
                    // & 7 = 6), while 4 does not (6 & 4 = 4), which leaves nPkModelId to decide.
                    int dataMask = 0;
                    if ((gameManager.PlayerDataPool.m_GuildId > 0L) && (gameManager.PlayerDataPool.m_GuildId == player2.m_GuildGuid))
                    {
                        dataMask++;
                    }
                    if ((gameManager.m_TeamManager.TeamId > 0) && (gameManager.m_TeamManager.TeamId == player2.m_nTeamId))
                    {
                        dataMask += 2;
                    }
                    dataMask += 4;
                    Tab_SceneClass class2 = DataInstance<Tab_SceneClass>.Instance.GetDataById(nRunningScene);
                    if ((class2 != null) && (class2.PkDefault > -1))
                    {
                        if (dataMask == (dataMask & class2.PkDefault))
                        {
                            gameManager = null;
                            return CharacterDefine.REPUTATION_TYPE.REPUTATION_HOSTILE;
                        }
                    }
                    if (dataMask == (dataMask & nPkModelId))
                    {
                        gameManager = null;
                        return CharacterDefine.REPUTATION_TYPE.REPUTATION_HOSTILE;
                    }
                }
            }
            return neutral;
        }

        public static string GetOtherPlayerOutLineColor(Obj_OtherPlayer obj)
        {
            // Hex colour strings: the second is returned when either the target or the main player
            // is in PK mode 1, and the first otherwise, including when there is no main player.
            string str = "000000";
            string str2 = "FF0000";
            Obj_MainPlayer player = Singleton<ObjManager>.Instance.MainPlayer;
            if (player == null)
            {
                return str;
            }
            if (obj.PkModle == 1)
            {
                return str2;
            }
            if (player.PkModle == 1)
            {
                return str2;
            }
            return str;
        }

        public static GameDefine_Globe.ENameBoardType GetOtherPlayerNameBoardType(Obj_OtherPlayer obj)
        {
            GameDefine_Globe.ENameBoardType other = GameDefine_Globe.ENameBoardType.OtherPlayer;
            Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
            if (mainPlayer == null)
            {
                return other;
            }
            // Branches are tried in order and the first match wins. So in scene 0x65 only the
            // guild matters, and a same-guild player keeps the OtherPlayer board even if they are
            // a team member or have a kill value.
            if ((obj.m_ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_MAIN_PLAYER) && (obj.BaseAttr.PkValue > 0))
            {
                other = GameDefine_Globe.ENameBoardType.Killer;
            }
            else if (obj.m_ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_MAIN_PLAYER)
            {
                other = GameDefine_Globe.ENameBoardType.MainPlayer;
            }
            else if (GameManager.gameManager.RunningScene == 0x65)
            {
                if (mainPlayer.GuildGuid != obj.GuildGuid)
                {
                    other = GameDefine_Globe.ENameBoardType.Villain;
                }
            }
            else if ((GameManager.gameManager.RunningScene == 0x35) || (GameManager.gameManager.RunningScene == 0x36))
            {
                // In scenes 0x35 and 0x36 the PvP camp decides: a same-camp player is a team
                // member in 0x35 but a villain in 0x36.
                if (GameManager.gameManager.PlayerDataPool.PvpCamp == obj.PvpCamp)
                {
                    other = GameDefine_Globe.ENameBoardType.TeamMember;
                    if (GameManager.gameManager.RunningScene == 0x36)
                    {
                        other = GameDefine_Globe.ENameBoardType.Villain;
                    }
                }
                else
                {
                    other = GameDefine_Globe.ENameBoardType.Villain;
                }
            }
            else if ((mainPlayer.TeamId > 0) && (obj.TeamId == mainPlayer.TeamId))
            {
                other = GameDefine_Globe.ENameBoardType.TeamMember;
            }
            else if ((obj.m_ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_OTHER_PLAYER) && ((obj.BaseAttr.PkValue > 0) || (GameManager.gameManager.RunningScene == 0x37)))
            {
                other = GameDefine_Globe.ENameBoardType.Killer;
            }
            else if (obj.IsWildEnemyForMainPlayer)
            {
                other = GameDefine_Globe.ENameBoardType.Villain;
            }
            return other;
        }

        public static bool IsEnemy(Obj_Character objChar)
        {
            // Other players get scene checks before the reputation test. A scene whose PkDefault
            // is 0 has none as enemies, and IsFriendInQingXuan exempts same-camp players. In
            // scenes 0x35, 0x36 and 0x37, a different PvP camp makes them enemies outright.
            if (objChar.m_ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_OTHER_PLAYER)
            {
                Tab_SceneClass dataById = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.RunningScene);
                if ((dataById != null) && (dataById.PkDefault == 0))
                {
                    return false;
                }
                if (IsFriendInQingXuan(objChar))
                {
                    return false;
                }
                Obj_OtherPlayer player = objChar as Obj_OtherPlayer;
                if ((dataById != null) && (((dataById.SceneID == 0x35) || (dataById.SceneID == 0x36)) || (dataById.SceneID == 0x37)))
                {
                    if (player.PvpCamp != GameManager.gameManager.PlayerDataPool.PvpCamp)
                    {
                        return true;
                    }
                }
                if (objChar.IsEnemyUser)
                {
                    return true;
                }
            }
            // Non-players and undecided other players fall through to here; a character for which
            // IsBorning is true is never an enemy.
            return ((GetObjReputionType(objChar, -1, -1, -1) == CharacterDefine.REPUTATION_TYPE.REPUTATION_HOSTILE) && !objChar.IsBorning());
        }

        public static bool IsFriend(Obj_Character objChar)
        {
            return (GetObjReputionType(objChar, -1, -1, -1) == CharacterDefine.REPUTATION_TYPE.REPUTATION_FRIEND);
        }

        public static bool IsFriendInQingXuan(Obj_Character objChar)
        {
            // True only in scene 0x672, and only for an Obj_OtherPlayer whose BattleCamp matches
            // the main player's.
            if (GameManager.Instance.RunningScene == 0x672)
            {
                Obj_OtherPlayer player = objChar as Obj_OtherPlayer;
                if ((player != null) && (Singleton<ObjManager>.Instance.MainPlayer != null))
                {
                    if (player.BattleCamp == Singleton<ObjManager>.Instance.MainPlayer.BattleCamp)
                    {
                        return true;
                    }
                    return false;
                }
                return false;
            }
            return false;
        }

        public static bool IsNeutral(Obj_Character objChar)
        {
            // A character for which IsBorning is true counts as neutral even when hostile,
            // mirroring its exclusion in IsEnemy.
            return ((GetObjReputionType(objChar, -1, -1, -1) == CharacterDefine.REPUTATION_TYPE.REPUTATION_NEUTRAL) || objChar.IsBorning());
        }
    }
}
