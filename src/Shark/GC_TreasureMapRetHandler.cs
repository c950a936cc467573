/*
 * Builds the text for a treasure map result from a dictionary string picked by Type, filled with
 * an item name and the bind money. It shows the text as a tip and also adds it to the local
 * message chat channel.
 */
using System;

namespace Shark
{
    public class GC_TreasureMapRetHandler
    {
        public static void Execute(object msg)
        {
            GC_TreasureMapRet vMsg = msg as GC_TreasureMapRet;
            if (vMsg == null)
            {
                return;
            }
            // The name stays empty when no item id is sent or when the item row is missing, and
            // the text is still shown.
            string name = string.Empty;
            if (vMsg.ItemIdSpecified)
            {
                Tab_CommonItem item = DataInstance<Tab_CommonItem>.Instance.GetDataById((int)vMsg.ItemId);
                if (item != null)
                {
                    name = item.Name;
                }
            }
            string text = StrDictionary.GetClientDictionaryString(vMsg.Type, name, vMsg.BindMoney);
            MessageTipManager.ShowTips(text);
            GameManager.gameManager.ChatManager.AddLocalChat(EChannalType.Message, text, null);
        }
    }
}
