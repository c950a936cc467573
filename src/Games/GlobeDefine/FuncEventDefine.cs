/*
 * Declares the kinds of function events as an enum nested in an otherwise empty class.
 */
namespace Games.GlobeDefine
{
    public class FuncEventDefine
    {
        /// <summary>
        /// Members take implicit values from zero in declaration order, so inserting or reordering
        /// shifts later numbers.
        /// </summary>
        public enum EFuncEventType
        {
            Type_Death,
            Type_TmpBackPack,
            Type_PkValue,
            Type_TeamInvite,
            Type_GuildInvite,
            Type_GuildGroupInvite,
            Type_Activity,
            Type_AutoTunShi,
            Type_GuaJi,
            Type_BuyMedicine,
            Type_BuyShouHu,
            Type_FindReward,
            Type_WanYanDaTi,
            Type_Mail,
            Type_VIPExpires,
            Type_QiuHun,
            Type_Update,
            Type_AskMarryGiftBox,
            Type_AskMarryFubenCount,
            /// <summary>
            /// New kinds appended after this one leave existing values unchanged.
            /// </summary>
            Type_GetMarryGiftBox,
        }
    }
}
