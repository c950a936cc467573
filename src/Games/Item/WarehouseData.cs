/*
 * Wraps the player's warehouse item container. It is created with capacity 60, resized through
 * InitWarehouseData or ChangeSize, filled from server item and equipment lists, and reduced one
 * item at a time by guid.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Games.Item
{

	public class WarehouseData
	{
		public CItemContainer WarehouseList
        {
            get { return m_WarehouseList; }
        }

		private CItemContainer m_WarehouseList = null;

        public WarehouseData()
		{
			m_WarehouseList = new CItemContainer(60);
        }

        public void InitWarehouseData(int nSize)
        {
            ChangeSize(nSize);
        }

        //初始化列表
        public void InitWarehouseList(List<Shark.SMDComItem> listItem, List<Shark.SMDEquipItem> listEquip)
        {
            // Clearing first makes this a full replacement of the contents; common items are added
            // before equipment.
            m_WarehouseList.ClearItem();
            AddWarehouseItem(listItem);
            AddWarehouseEquip(listEquip);
        }

        public void AddWarehouseItem(List<Shark.SMDComItem> listItem)
        {
            m_WarehouseList.AddItem(listItem);
        }

        public void AddWarehouseEquip(List<Shark.SMDEquipItem> listEquip)
        {
            m_WarehouseList.AddItem(listEquip);            
        }

        public void RemoveWarehouseItem(long lGuid)
        {
            // An unknown guid is ignored and nothing is removed.
            var sourceItem = m_WarehouseList.GetItemByGuid(lGuid);
            if (null != sourceItem)
            {
                m_WarehouseList.DeleteItem(sourceItem);
            }
        }

        public void ChangeSize(int nSize)
        {
            m_WarehouseList.SetContainerSize(nSize);
        }
    }
}
