/*
 * Holds the treasure warehouse contents in an item container of capacity 100. The container is
 * rebuilt from server entries and sorted with ItemTool.ItemSort when IsSort is set.
 */
using System.Collections.Generic;

namespace Games.Item
{
    public class TreasureWarehouseData
    {
        public CItemContainer m_WarehouseList = new CItemContainer(100);
        public bool IsSort = true;
        public void InitWarehouseList(List<Shark.SMDTreasureWarehouse> vTreasureWarehouse)
        {
            m_WarehouseList.ClearItem();
            for (int i = 0; i < vTreasureWarehouse.Count; i++)
            {
                // Equipment from every entry is added before any common item; a single entry may
                // supply either, both or neither.
                if (vTreasureWarehouse[i].EquipItem != null)
                {
                    m_WarehouseList.AddItem(vTreasureWarehouse[i].EquipItem);
                }
            }

            for (int i = 0; i < vTreasureWarehouse.Count; i++)
            {
                if (vTreasureWarehouse[i].ComItem != null)
                {
                    m_WarehouseList.AddItem(vTreasureWarehouse[i].ComItem);
                }
            }

            // With IsSort false, the container keeps its insertion order: all equipment first,
            // then all common items.
            if (IsSort)
            {
                ItemTool.ItemSort(GetItemList());
            }
        }

        public List<CItem> GetItemList()
        {
            return m_WarehouseList.GetList();
        }
    }
}
