/*
 * Parses one Tab_MaiDianSuit row of sixteen columns, cells 0 to 15, into integers, four strings
 * and three integer lists. ID comes from cell 0 and is what GetId returns. Every field is assigned
 * by absolute index, so the order of assignments in Load mirrors the file's column order.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_MaiDianSuit (Resources/Tables/Tab_MaiDianSuit.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_MaiDianSuit : ITableData
    {
        public int ID;
        public int Conditon;
        public List<int> ItemList = new List<int>();
        public int Model;
        public string Name = "";
        public string Nameicon = "";
        public string NameiconSelect = "";
        public int OpenServerDay;
        public string Photo = "";
        public int PositionX;
        public int PositionY;
        public List<int> SkillList = new List<int>();
        public int Switch;
        public int System;
        public int Wear;
        public List<int> unlockDescStrIdList = new List<int>();

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            Conditon = DataProvider.ToInt(cells, 1);
            // Each list is read from one cell (ItemList at 2, SkillList at 11, unlockDescStrIdList
            // at 15), so the number of values in a list never moves the scalar columns around it.
            ItemList = DataProvider.ToIntList(cells, 2);
            Model = DataProvider.ToInt(cells, 3);
            Name = DataProvider.ToStr(cells, 4);
            Nameicon = DataProvider.ToStr(cells, 5);
            NameiconSelect = DataProvider.ToStr(cells, 6);
            OpenServerDay = DataProvider.ToInt(cells, 7);
            Photo = DataProvider.ToStr(cells, 8);
            PositionX = DataProvider.ToInt(cells, 9);
            PositionY = DataProvider.ToInt(cells, 10);
            SkillList = DataProvider.ToIntList(cells, 11);
            Switch = DataProvider.ToInt(cells, 12);
            // System is an int field. Inside this class the simple name System resolves to that
            // field before the namespace, so framework types used here need the global:: prefix.
            System = DataProvider.ToInt(cells, 13);
            Wear = DataProvider.ToInt(cells, 14);
            unlockDescStrIdList = DataProvider.ToIntList(cells, 15);
        }
    }
}
