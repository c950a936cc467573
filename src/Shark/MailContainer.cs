/*
 * Holds mail records on the client. MailContainer owns a list of MailUnit and a dictionary from a
 * long key to lists of MailUnit, both created once with the container and exposed through
 * getter-only properties. MailUnit mirrors one SMDMailData record in settable properties and is
 * filled from it by its constructor through MailInit.
 */
using ProtoBuf;
using System.Collections.Generic;


namespace Shark
{
    public class MailContainer
    {
        private MailUnit m_Mail = null;
        private List<MailUnit>  m_Mails = new List<MailUnit>();
        private Dictionary<long, List<MailUnit>> m_MailDict = new Dictionary<long, List<MailUnit>>();
        /// <summary>
        /// Getter-only, but it returns the live list, so callers can add and remove mails even
        /// though they cannot replace the collection; MailDict works the same way.
        /// </summary>
        public List<MailUnit> Mails { get { return m_Mails; } }
        public Dictionary<long, List<MailUnit>> MailDict { get { return m_MailDict; } }
        
    }
    public class MailUnit
    {
        private long m_ReceiverGuid;
        private long m_SendTime;
        private string m_Desc;
        private string m_Title;
        private string m_Content;
        private int m_YuanBao;
        private int m_Money;
        private int m_BindMoney;
        private long m_NpcId;
        private int m_AttachmentNum;
        private List<SMDMailAttachment> m_Attachments;
        private int m_MailState;
        private int m_MailType;
        private long m_MailGuid;

        public long ReceiverGuid { get { return m_ReceiverGuid; } set { m_ReceiverGuid = value; } }
        public long SendTime { get { return m_SendTime; } set { m_SendTime = value; } }
        public string Desc { get { return m_Desc; } set { m_Desc = value; } }
        public string Title { get { return m_Title; } set { m_Title = value; } }
        public string Content { get { return m_Content; } set { m_Content = value; } }
        public int YuanBao { get { return m_YuanBao; } set { m_YuanBao = value; } }
        public int Money { get { return m_Money; } set { m_Money = value; } }
        public int BindMoney { get { return m_BindMoney; } set { m_BindMoney = value; } }
        public long NpcId { get { return m_NpcId; } set { m_NpcId = value; } }
        public int AttachmentNum { get { return m_AttachmentNum; } set { m_AttachmentNum = value; } }
        public List<SMDMailAttachment> Attachments { get { return m_Attachments; } set { m_Attachments = value; } }
        public int MailState { get { return m_MailState; } set { m_MailState = value; } }
        public int MailType { get { return m_MailType; } set { m_MailType = value; } }
        public long MailGuid { get { return m_MailGuid; } set { m_MailGuid = value; } }

        public MailUnit(SMDMailData MailData)
        {
            MailInit(MailData);
        }
        /// <summary>
        /// Copies the header, text, attachment and state fields from MailData and shares its
        /// Attachments list by reference. YuanBao, Money, BindMoney and NpcId are not read from
        /// MailData and keep their current values, which are zero on a new unit.
        /// </summary>
        public void MailInit(SMDMailData MailData)
        {
            m_ReceiverGuid = MailData.ReceiverGuid;
            m_SendTime = MailData.SendTime;
            m_Desc = MailData.Desc;
            m_Title = MailData.Title;
            m_Content = MailData.Content;
            m_AttachmentNum = MailData.AttachmentNum;
            m_Attachments = MailData.Attachments;
            m_MailState = MailData.MailState;
            m_MailType = MailData.MailType;
            m_MailGuid = MailData.MailGuid;
        }
        public void SetMailShow()
        {
          
        }
    }
}
