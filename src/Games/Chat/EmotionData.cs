/*
 * Tracks which emotion classes the player has unlocked. It decides whether an emotion id is usable
 * by looking up that id's class in the Tab_EmotionBase table.
 */
using Shark;
using System;
using System.Collections.Generic;

namespace Games.Chat
{
    public class EmotionData
    {
        List<int> m_EmotionList = new List<int>();
        int m_UnlockEmotionClass = -1;

        public int UnlockEmotionClass
        {
            get
            {
                return m_UnlockEmotionClass;
            }
            set
            {
                m_UnlockEmotionClass = value;
            }
        }
        public void Init(SMDEmotionData data)
        {
            // Null data leaves the current list untouched; otherwise the list is fully replaced.
            if(data == null)
            {
                return;
            }
            m_EmotionList.Clear();

            m_EmotionList.AddRange(data.EmotionList);
        }

        public void AddEmotinoClass(int nClass)
        {
            // Adding a class that is already present does nothing.
            if(m_EmotionList.Contains(nClass) == false)
            {
                m_EmotionList.Add(nClass);
            }
        }

        public bool IsEmotionActive(int nId)
        {
            Tab_EmotionBase data = DataInstance<Tab_EmotionBase>.Instance.GetDataById(nId);
            // An id that is missing from the table counts as inactive.
            if(data == null)
            {
                return false;
            }

            return IsEmotionClassActive(data.Class);
        }

        public bool IsEmotionClassActive(int nClass)
        {
            return m_EmotionList.Contains(nClass);
        }
    }
}
