/*
 * Declares the protobuf message classes for guild scene entry, guild base sync, lucky packets,
 * guild boss, and guild dinner questions and food donations. Each class is bound to one MSGID
 * value, cast to ushort, through MessageAttribute. Every instance holds its own values and
 * set-flags, and no state is shared between messages apart from the nested SMDGuildAlert and
 * SMDGuildLuckyPacket types. Callers should fill a message through its properties before
 * serializing. Deserialization also assigns through those setters, so readers check the Specified
 * properties before trusting a value.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

using Shark;

namespace Shark
{
    //////////////////////////////////////////////////////////////////////////
    [ProtoContract]
    [MessageAttribute((ushort)MSGID.GC_SYNC_GUILDBASE_DATA)]
    public class GC_Sync_GuildBaseData
    {
        /// <summary>
        /// Each field of every message here follows one pattern. The public backing field holds the
        /// value, and a private flag records whether the property setter ever ran. Writing _GuildId
        /// directly skips the setter, so GuildIdSpecified stays false.
        /// </summary>
        public long _GuildId = default(long);
        /// <summary>
        /// No member ever sets this flag back to false. The only way to get an unspecified GuildId
        /// again is to build a fresh instance.
        /// </summary>
        private bool GuildIdHasVal = false;
        /// <summary>
        /// Tag numbers are the wire identity of each field. Renumbering or reusing one breaks
        /// compatibility with peers built against the current numbers.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long GuildId
        {
            // Returns the backing field with no check. Reading an unset GuildId yields 0 and
            // leaves the flag untouched.
            get { return this._GuildId; }
            // The flag turns true on any assignment, including assigning 0. So "specified" means
            // "was set", not "is non-default".
            set { this._GuildId = value; GuildIdHasVal = true;}
        }        
        /// <summary>
        /// protobuf-net treats a public bool property named &lt;Member&gt;Specified as the switch
        /// that decides whether the member is written. A field never assigned is therefore reported
        /// as absent, not as 0.
        /// </summary>
        public bool GuildIdSpecified
        {
            // This property has no setter, so protobuf-net cannot write it. After deserialization,
            // presence comes from the GuildId setter, which runs when tag 1 is read from the input
            // and flips the flag.
            get { var dummy = GuildId; return GuildIdHasVal; }
        }

        /// <summary>
        /// Starts null, not empty. Readers must handle null when GuildNameSpecified is false.
        /// </summary>
        public string _GuildName = default(string);
        /// <summary>
        /// Records only that the setter ran. The Specified getter below combines this flag with a
        /// null test on the value.
        /// </summary>
        private bool GuildNameHasVal = false;
        /// <summary>
        /// A string is length-delimited on the wire, so the key byte for tag 2 is (2 &lt;&lt; 3) |
        /// 2 = 18 (0x12). The GuildId key for tag 1 as a varint is (1 &lt;&lt; 3) | 0 = 8.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public string GuildName
        {
            get { return this._GuildName; }
            set { this._GuildName = value; GuildNameHasVal = true;}
        }        
        public bool GuildNameSpecified
        {
            // For string and reference fields the check also requires a non-null value. Assigning
            // null still sets the flag but leaves the field unspecified.
            get { return this.GuildName != null && GuildNameHasVal; }
        }

        /// <summary>
        /// Int fields use protobuf varint encoding by default. A value of 300 takes two bytes (0xAC
        /// 0x02), while a negative value such as -1 is sign-extended to 64 bits and takes ten
        /// bytes.
        /// </summary>
        public int _GuildPosition = default(int);
        private bool GuildPositionHasVal = false;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int GuildPosition
        {
            get { return this._GuildPosition; }
            set { this._GuildPosition = value; GuildPositionHasVal = true;}
        }        
        public bool GuildPositionSpecified
        {
            get { var dummy = GuildPosition; return GuildPositionHasVal; }
        }

        /// <summary>
        /// GuildSceneInstId is an int here and also in CG_EnterGuildScene at tag 2. A value read
        /// from this message can be assigned to that request without conversion, but it must go
        /// through that class's setter to count as specified.
        /// </summary>
        public int _GuildSceneInstId = default(int);
        private bool GuildSceneInstIdHasVal = false;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int GuildSceneInstId
        {
            get { return this._GuildSceneInstId; }
            set { this._GuildSceneInstId = value; GuildSceneInstIdHasVal = true;}
        }        
        public bool GuildSceneInstIdSpecified
        {
            get { var dummy = GuildSceneInstId; return GuildSceneInstIdHasVal; }
        }

        /// <summary>
        /// Starts null. Until something assigns it, GuildAlert must be null-checked before any of
        /// its members are read.
        /// </summary>
        public SMDGuildAlert _GuildAlert = default(SMDGuildAlert);
        private bool GuildAlertHasVal = false;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public SMDGuildAlert GuildAlert
        {
            get { return this._GuildAlert; }
            set { this._GuildAlert = value; GuildAlertHasVal = true;}
        }
        public bool GuildAlertSpecified
        {
            // An SMDGuildAlert that was assigned null reports unspecified, the same as one never
            // assigned.
            get { return this.GuildAlert != null && GuildAlertHasVal; }
        }

        /// <summary>
        /// CurContribute and FrozenContribute are independent int fields, and this class never
        /// combines them. Adding them in default unchecked C# arithmetic would wrap: 2,000,000,000
        /// + 500,000,000 gives -1,794,967,296.
        /// </summary>
        public int _CurContribute = default(int);
        private bool CurContributeHasVal = false;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
        public int CurContribute
        {
            get { return this._CurContribute; }
            set { this._CurContribute = value; CurContributeHasVal = true;}
        }        
        public bool CurContributeSpecified
        {
            get { var dummy = CurContribute; return CurContributeHasVal; }
        }

        /// <summary>
        /// Has its own tag and flag, so a message can carry FrozenContribute while CurContribute
        /// stays unspecified, or the reverse.
        /// </summary>
        public int _FrozenContribute = default(int);
        private bool FrozenContributeHasVal = false;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true)]
        public int FrozenContribute
        {
            get { return this._FrozenContribute; }
            set { this._FrozenContribute = value; FrozenContributeHasVal = true;}
        }        
        public bool FrozenContributeSpecified
        {
            get { var dummy = FrozenContribute; return FrozenContributeHasVal; }
        }

        public int _GuildLevel = default(int);
        private bool GuildLevelHasVal = false;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true)]
        public int GuildLevel
        {
            get { return this._GuildLevel; }
            set { this._GuildLevel = value; GuildLevelHasVal = true;}
        }        
        public bool GuildLevelSpecified
        {
            get { var dummy = GuildLevel; return GuildLevelHasVal; }
        }

        /// <summary>
        /// The serializer writes members in tag order, so DataType at tag 9 goes out after tags 1
        /// to 8 no matter which property was assigned first. A protobuf reader must still accept
        /// fields in any order.
        /// </summary>
        public int _DataType = default(int);
        private bool DataTypeHasVal = false;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true)]
        public int DataType
        {
            get { return this._DataType; }
            set { this._DataType = value; DataTypeHasVal = true;}
        }        
        public bool DataTypeSpecified
        {
            get { var dummy = DataType; return DataTypeHasVal; }
        }

        /// <summary>
        /// Tag 10 is still below 16, so its varint key (10 &lt;&lt; 3) | 0 = 80 fits in one byte.
        /// Tags from 16 upward would need two-byte keys.
        /// </summary>
        public int _GuildCapital = default(int);
        private bool GuildCapitalHasVal = false;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true)]
        public int GuildCapital
        {
            get { return this._GuildCapital; }
            set { this._GuildCapital = value; GuildCapitalHasVal = true;}
        }        
        public bool GuildCapitalSpecified
        {
            get { var dummy = GuildCapital; return GuildCapitalHasVal; }
        }
    }
    //////////////////////////////////////////////////////////////////////////
    [ProtoContract]
    [MessageAttribute((ushort)MSGID.CG_ENTERGUILDSCENE)]
    public class CG_EnterGuildScene
    {
        /// <summary>
        /// Same tag layout idea as GC_Sync_GuildBaseData, but the numbering is local to this
        /// message. Tag 1 here is unrelated to tag 1 elsewhere.
        /// </summary>
        public long _GuildId = default(long);
        /// <summary>
        /// Each message class keeps its own flags. Setting GuildId on a GC_Sync_GuildBaseData marks
        /// nothing here, so a value copied from a sync message must be assigned through this setter
        /// to be sent.
        /// </summary>
        private bool GuildIdHasVal = false;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long GuildId
        {
            get { return this._GuildId; }
            set { this._GuildId = value; GuildIdHasVal = true;}
        }        
        public bool GuildIdSpecified
        {
            get { var dummy = GuildId; return GuildIdHasVal; }
        }

        public int _GuildSceneInstId = default(int);
        private bool GuildSceneInstIdHasVal = false;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int GuildSceneInstId
        {
            get { return this._GuildSceneInstId; }
            set { this._GuildSceneInstId = value; GuildSceneInstIdHasVal = true;}
        }        
        public bool GuildSceneInstIdSpecified
        {
            get { var dummy = GuildSceneInstId; return GuildSceneInstIdHasVal; }
        }

        /// <summary>
        /// Type is a plain int with no enum behind it in this class. Any int value, including
        /// negatives, is accepted and carried as given.
        /// </summary>
        public int _Type = default(int);
        private bool TypeHasVal = false;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int Type
        {
            get { return this._Type; }
            set { this._Type = value; TypeHasVal = true;}
        }        
        public bool TypeSpecified
        {
            get { var dummy = Type; return TypeHasVal; }
        }
    }
    //////////////////////////////////////////////////////////////////////////
    [ProtoContract]
    [MessageAttribute((ushort)MSGID.GC_ENTERGUILDSCENE_RET)]
    public class GC_EnterGuildScene_Ret
    {
        /// <summary>
        /// Result reads 0 both when the sender set 0 and when the field never arrived. Use
        /// ResultSpecified to tell these apart.
        /// </summary>
        public int _Result = default(int);
        /// <summary>
        /// During deserialization the flag turns true only if tag 1 is present in the incoming
        /// bytes. Every other path to true goes through an explicit assignment in code.
        /// </summary>
        private bool ResultHasVal = false;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Result
        {
            get { return this._Result; }
            set { this._Result = value; ResultHasVal = true;}
        }        
        public bool ResultSpecified
        {
            get { var dummy = this.Result; return ResultHasVal; }
        }
    }
    //////////////////////////////////////////////////////////////////////////
    [ProtoContract]
    [MessageAttribute((ushort)MSGID.GC_LEAVEGUILDSCENE_RET)]
    public class GC_LeaveGuildScene_Ret
    {
        /// <summary>
        /// Same shape as GC_EnterGuildScene_Ret but bound to its own MSGID. The two replies are
        /// told apart by message id, not by their content.
        /// </summary>
        public int _Result = default(int);
        private bool ResultHasVal = false;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Result
        {
            get { return this._Result; }
            set { this._Result = value; ResultHasVal = true;}
        }        
        public bool ResultSpecified
        {
            get { var dummy = this.Result; return ResultHasVal; }
        }
    }
    //////////////////////////////////////////////////////////////////////////
    [ProtoContract]
    [MessageAttribute((ushort)MSGID.CG_GETGUILDLUCKYPACKET)]
    public class CG_GetGuildLuckyPacket
    {
    }
    //////////////////////////////////////////////////////////////////////////
    [ProtoContract]
    [MessageAttribute((ushort)MSGID.GC_GETGUILDLUCKYPACKET_RET)]
    public class GC_GetGuildLuckyPacket_Ret
    {
        /// <summary>
        /// CG_GetGuildLuckyPacket above has no members, so that request is identified by its MSGID
        /// alone and serializes to an empty body. This reply carries a Result at tag 1 and the
        /// packet list at tag 2.
        /// </summary>
        public int _Result = default(int);
        private bool ResultHasVal = false;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Result
        {
            get { return this._Result; }
            set { this._Result = value; ResultHasVal = true;}
        }        
        public bool ResultSpecified
        {
            get { var dummy = this.Result; return ResultHasVal; }
        }

        /// <summary>
        /// Repeated fields carry no Specified flag. The list is created up front, so it is never
        /// null, and it is simply empty when no entries arrive.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, TypeName = "Shark.SMDGuildLuckyPacket")]
        public List<SMDGuildLuckyPacket> GuildLuckyPacketList = new List<SMDGuildLuckyPacket>();
    }
    //////////////////////////////////////////////////////////////////////////
    [ProtoContract]
    [MessageAttribute((ushort)MSGID.GC_GETGLOBALLUCKYPACKET_RET)]
    public class GC_GetGlobalLuckyPacket_Ret
    {
        /// <summary>
        /// Same layout as GC_GetGuildLuckyPacket_Ret, tag for tag. Only the MSGID and the list's
        /// member name differ.
        /// </summary>
        public int _Result = default(int);
        private bool ResultHasVal = false;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Result
        {
            get { return this._Result; }
            set { this._Result = value; ResultHasVal = true;}
        }        
        public bool ResultSpecified
        {
            get { var dummy = this.Result; return ResultHasVal; }
        }

        /// <summary>
        /// Same element type as the guild list in GC_GetGuildLuckyPacket_Ret, under a different
        /// member name. Tag 2 is what matches on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, TypeName = "Shark.SMDGuildLuckyPacket")]
        public List<SMDGuildLuckyPacket> GlobalLuckyPacketList = new List<SMDGuildLuckyPacket>();
    }
    //////////////////////////////////////////////////////////////////////////
    [ProtoContract]
    [MessageAttribute((ushort)MSGID.CG_SENDVIPGUILDLUCKYPACKET)]
    public class CG_SendVipGuildLuckyPacket
    {
        /// <summary>
        /// MoneyType and MoneyNum are separate ints with separate flags. A request may specify one
        /// without the other, and a reader must check both Specified properties before using them
        /// as a pair.
        /// </summary>
        public int _MoneyType = default(int);
        private bool MoneyTypeHasVal = false;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int MoneyType
        {
            get { return this._MoneyType; }
            set { this._MoneyType = value; MoneyTypeHasVal = true;}
        }        
        public bool MoneyTypeSpecified
        {
            get { var dummy = MoneyType; return MoneyTypeHasVal; }
        }

        /// <summary>
        /// MoneyNum is an int, so amounts above 2,147,483,647 cannot be stored. A caller holding a
        /// long amount has to range-check it before assigning, or the cast will wrap.
        /// </summary>
        public int _MoneyNum = default(int);
        private bool MoneyNumHasVal = false;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int MoneyNum
        {
            get { return this._MoneyNum; }
            set { this._MoneyNum = value; MoneyNumHasVal = true;}
        }        
        public bool MoneyNumSpecified
        {
            get { var dummy = MoneyNum; return MoneyNumHasVal; }
        }

        /// <summary>
        /// Nothing in this class bounds CopyCount. Zero and negative values are stored and
        /// serialized exactly as assigned.
        /// </summary>
        public int _CopyCount = default(int);
        private bool CopyCountHasVal = false;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int CopyCount
        {
            get { return this._CopyCount; }
            set { this._CopyCount = value; CopyCountHasVal = true;}
        }        
        public bool CopyCountSpecified
        {
            get { var dummy = CopyCount; return CopyCountHasVal; }
        }

        /// <summary>
        /// Content and Desc are nullable strings. ContentSpecified is false for null even after
        /// assignment.
        /// </summary>
        public string _Content = default(string);
        private bool ContentHasVal = false;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public string Content
        {
            get { return this._Content; }
            set { this._Content = value; ContentHasVal = true;}
        }        
        public bool ContentSpecified
        {
            get { return this.Content != null && ContentHasVal; }
        }

        /// <summary>
        /// Desc has its own tag 5 and flag, independent of Content at tag 4. Either string can be
        /// specified while the other is null or never set.
        /// </summary>
        public string _Desc = default(string);
        private bool DescHasVal = false;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public string Desc
        {
            get { return this._Desc; }
            set { this._Desc = value; DescHasVal = true;}
        }        
        public bool DescSpecified
        {
            get { return this.Desc != null && DescHasVal; }
        }
    }
    //////////////////////////////////////////////////////////////////////////
    [ProtoContract]
    [MessageAttribute((ushort)MSGID.GC_SENDVIPGUILDLUCKYPACKET_RET)]
    public class GC_SendVipGuildLuckyPacket_Ret
    {
        /// <summary>
        /// Result here is tag 1, as in the other single-purpose replies. The list that follows is
        /// an independent field at tag 2.
        /// </summary>
        public int _Result = default(int);
        private bool ResultHasVal = false;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Result
        {
            get { return this._Result; }
            set { this._Result = value; ResultHasVal = true;}
        }        
        public bool ResultSpecified
        {
            get { var dummy = this.Result; return ResultHasVal; }
        }

        /// <summary>
        /// protobuf-net appends incoming items to an existing list by default. Deserializing into a
        /// freshly constructed instance yields exactly the items on the wire, while merging into an
        /// instance that already holds entries adds to them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, TypeName = "Shark.SMDGuildLuckyPacket")]
        public List<SMDGuildLuckyPacket> GuildLuckyPacketList = new List<SMDGuildLuckyPacket>();
    }
    //////////////////////////////////////////////////////////////////////////
    [ProtoContract]
    [MessageAttribute((ushort)MSGID.CG_SENDSYSTEMGUILDLUCKYPACKET)]
    public class CG_SendSystemGuildLuckyPacket
    {
        /// <summary>
        /// Guid is a 64-bit long. Narrowing it to int on either side would truncate values above
        /// 2,147,483,647.
        /// </summary>
        public long _Guid = default(long);
        private bool GuidHasVal = false;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long Guid
        {
            get { return this._Guid; }
            set { this._Guid = value; GuidHasVal = true;}
        }        
        public bool GuidSpecified
        {
            get { var dummy = Guid; return GuidHasVal; }
        }

        public int _CopyCount = default(int);
        /// <summary>
        /// CopyCount is tag 2 here, but CG_SendVipGuildLuckyPacket carries it at tag 3. Code
        /// mapping between the two messages has to go by property, not by tag number.
        /// </summary>
        private bool CopyCountHasVal = false;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int CopyCount
        {
            get { return this._CopyCount; }
            set { this._CopyCount = value; CopyCountHasVal = true;}
        }        
        public bool CopyCountSpecified
        {
            get { var dummy = CopyCount; return CopyCountHasVal; }
        }

        /// <summary>
        /// LuckyPacketType is tag 3 here and in CG_OpGuildLuckyPacket, but tag 5 in
        /// GC_OpGuildLuckyPacket_Ret. Any raw-byte handling must use each message's own numbering.
        /// </summary>
        public int _LuckyPacketType = default(int);
        private bool LuckyPacketTypeHasVal = false;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int LuckyPacketType
        {
            get { return this._LuckyPacketType; }
            set { this._LuckyPacketType = value; LuckyPacketTypeHasVal = true;}
        }        
        public bool LuckyPacketTypeSpecified
        {
            get { var dummy = LuckyPacketType; return LuckyPacketTypeHasVal; }
        }
    }
    //////////////////////////////////////////////////////////////////////////
    [ProtoContract]
    [MessageAttribute((ushort)MSGID.GC_SENDSYSTEMGUILDLUCKYPACKET_RET)]
    public class GC_SendSystemGuildLuckyPacket_Ret
    {
        /// <summary>
        /// Same Result-then-list layout as GC_SendVipGuildLuckyPacket_Ret. Only the MSGID differs.
        /// </summary>
        public int _Result = default(int);
        private bool ResultHasVal = false;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Result
        {
            get { return this._Result; }
            set { this._Result = value; ResultHasVal = true;}
        }        
        public bool ResultSpecified
        {
            get { var dummy = this.Result; return ResultHasVal; }
        }

        /// <summary>
        /// Starts empty for each new instance. Items arriving at tag 2 are added by
        /// deserialization, and an absent tag leaves it at zero entries.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, TypeName = "Shark.SMDGuildLuckyPacket")]
        public List<SMDGuildLuckyPacket> GuildLuckyPacketList = new List<SMDGuildLuckyPacket>();
    }
    //////////////////////////////////////////////////////////////////////////
    [ProtoContract]
    [MessageAttribute((ushort)MSGID.CG_OPGUILDLUCKYPACKET)]
    public class CG_OpGuildLuckyPacket
    {
        /// <summary>
        /// Op is tag 1 both here and in GC_OpGuildLuckyPacket_Ret. A handler can copy it from
        /// request to reply unchanged, but must assign it through the reply's setter so it is
        /// marked specified.
        /// </summary>
        public int _Op = default(int);
        private bool OpHasVal = false;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Op
        {
            get { return this._Op; }
            set { this._Op = value; OpHasVal = true;}
        }        
        public bool OpSpecified
        {
            get { var dummy = Op; return OpHasVal; }
        }

        /// <summary>
        /// Long values are varints too. A Guid of 2^40 needs 41 bits and therefore six seven-bit
        /// groups, so it takes six bytes after its key byte (2 &lt;&lt; 3) | 0 = 16.
        /// </summary>
        public long _Guid = default(long);
        private bool GuidHasVal = false;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public long Guid
        {
            get { return this._Guid; }
            set { this._Guid = value; GuidHasVal = true;}
        }        
        public bool GuidSpecified
        {
            get { var dummy = Guid; return GuidHasVal; }
        }

        /// <summary>
        /// Carried as a plain int with its own flag. The class does not tie it to Op or Guid, so
        /// any combination of the three may be specified.
        /// </summary>
        public int _LuckyPacketType = default(int);
        private bool LuckyPacketTypeHasVal = false;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int LuckyPacketType
        {
            get { return this._LuckyPacketType; }
            set { this._LuckyPacketType = value; LuckyPacketTypeHasVal = true;}
        }        
        public bool LuckyPacketTypeSpecified
        {
            get { var dummy = LuckyPacketType; return LuckyPacketTypeHasVal; }
        }
    }
    //////////////////////////////////////////////////////////////////////////
    [ProtoContract]
    [MessageAttribute((ushort)MSGID.GC_OPGUILDLUCKYPACKET_RET)]
    public class GC_OpGuildLuckyPacket_Ret
    {
        /// <summary>
        /// Op travels in the reply alongside Result, so one handler can route replies for different
        /// operations.
        /// </summary>
        public int _Op = default(int);
        private bool OpHasVal = false;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Op
        {
            get { return this._Op; }
            set { this._Op = value; OpHasVal = true;}
        }        
        public bool OpSpecified
        {
            get { var dummy = Op; return OpHasVal; }
        }

        /// <summary>
        /// Result is tag 2 in this reply, not tag 1 as in the other replies in this file. Tag 1
        /// here holds Op, so parsing this message's bytes as another reply would read Op as the
        /// result.
        /// </summary>
        public int _Result = default(int);
        private bool ResultHasVal = false;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Result
        {
            get { return this._Result; }
            set { this._Result = value; ResultHasVal = true;}
        }        
        public bool ResultSpecified
        {
            get { var dummy = this.Result; return ResultHasVal; }
        }

        /// <summary>
        /// A single packet in tag 3 and a list in tag 4 travel side by side. Either can be present
        /// independently, and the list is empty rather than null when nothing is sent.
        /// </summary>
        public SMDGuildLuckyPacket _LuckyPacket = default(SMDGuildLuckyPacket);
        private bool LuckyPacketHasVal = false;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public SMDGuildLuckyPacket LuckyPacket
        {
            get { return this._LuckyPacket; }
            set { this._LuckyPacket = value; LuckyPacketHasVal = true;}
        }
        /// <summary>
        /// Combines the null test with the flag, so a LuckyPacket set to null is reported as not
        /// specified even though its setter ran.
        /// </summary>
        public bool LuckyPacketSpecified
        {
            get { return this.LuckyPacket != null && LuckyPacketHasVal; }
        }
	
        /// <summary>
        /// Filled independently of tag 3. This class does not keep the single LuckyPacket out of
        /// LuckyPacketList, so readers must not assume the two are disjoint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, TypeName = "Shark.SMDGuildLuckyPacket")]
        public List<SMDGuildLuckyPacket> LuckyPacketList = new List<SMDGuildLuckyPacket>();

        /// <summary>
        /// Tag 5 comes after the list at tag 4. It follows the usual set-flag rule: it reads 0 and
        /// reports unspecified until it is assigned or received.
        /// </summary>
        public int _LuckyPacketType = default(int);
        private bool LuckyPacketTypeHasVal = false;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public int LuckyPacketType
        {
            get { return this._LuckyPacketType; }
            set { this._LuckyPacketType = value; LuckyPacketTypeHasVal = true;}
        }        
        public bool LuckyPacketTypeSpecified
        {
            get { var dummy = LuckyPacketType; return LuckyPacketTypeHasVal; }
        }
    }
    //////////////////////////////////////////////////////////////////////////
    [ProtoContract]
    [MessageAttribute((ushort)MSGID.CG_GETGUILDBOSSDATA)]
    public class CG_GetGuildBossData
    {
        /// <summary>
        /// The request's only field is a plain int. CG_StartGuildBoss has the same single Param1 at
        /// tag 1 and is told apart only by its MSGID.
        /// </summary>
        public int _Param1 = default(int);
        private bool Param1HasVal = false;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Param1
        {
            get { return this._Param1; }
            set { this._Param1 = value; Param1HasVal = true;}
        }        
        public bool Param1Specified
        {
            get { var dummy = Param1; return Param1HasVal; }
        }
    }
    //////////////////////////////////////////////////////////////////////////
    [ProtoContract]
    [MessageAttribute((ushort)MSGID.GC_GETGUILDBOSSDATA_RET)]
    public class GC_GetGuildBossData_Ret
    {
        /// <summary>
        /// The reply holds five independent ints at tags 1 to 5, each with its own flag. A reply
        /// may carry, for example, GuildBossState without GuildBossId, so each Specified property
        /// has to be checked separately.
        /// </summary>
        public int _GuildBossItem = default(int);
        private bool GuildBossItemHasVal = false;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int GuildBossItem
        {
            get { return this._GuildBossItem; }
            set { this._GuildBossItem = value; GuildBossItemHasVal = true;}
        }        
        public bool GuildBossItemSpecified
        {
            get { var dummy = GuildBossItem; return GuildBossItemHasVal; }
        }

        public int _GuildBossCount = default(int);
        private bool GuildBossCountHasVal = false;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int GuildBossCount
        {
            get { return this._GuildBossCount; }
            set { this._GuildBossCount = value; GuildBossCountHasVal = true;}
        }        
        public bool GuildBossCountSpecified
        {
            get { var dummy = GuildBossCount; return GuildBossCountHasVal; }
        }

        /// <summary>
        /// GuildBossId is tag 3 here but tag 2 in GC_StartGuildBoss_Ret. Values can be copied
        /// between the two by property, never by tag.
        /// </summary>
        public int _GuildBossId = default(int);
        private bool GuildBossIdHasVal = false;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int GuildBossId
        {
            get { return this._GuildBossId; }
            set { this._GuildBossId = value; GuildBossIdHasVal = true;}
        }        
        public bool GuildBossIdSpecified
        {
            get { var dummy = GuildBossId; return GuildBossIdHasVal; }
        }

        /// <summary>
        /// A plain int with no range check. Whatever values it takes are decided outside this
        /// class, and every int is carried unchanged.
        /// </summary>
        public int _GuildBossState = default(int);
        private bool GuildBossStateHasVal = false;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int GuildBossState
        {
            get { return this._GuildBossState; }
            set { this._GuildBossState = value; GuildBossStateHasVal = true;}
        }        
        public bool GuildBossStateSpecified
        {
            get { var dummy = GuildBossState; return GuildBossStateHasVal; }
        }

        public int _GuildBossLevel = default(int);
        private bool GuildBossLevelHasVal = false;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public int GuildBossLevel
        {
            get { return this._GuildBossLevel; }
            set { this._GuildBossLevel = value; GuildBossLevelHasVal = true;}
        }        
        public bool GuildBossLevelSpecified
        {
            get { var dummy = GuildBossLevel; return GuildBossLevelHasVal; }
        }
    }
    //////////////////////////////////////////////////////////////////////////
    [ProtoContract]
    [MessageAttribute((ushort)MSGID.CG_DONATEGUILDBOSSITEM)]
    public class CG_DonateGuildBossItem
    {
        /// <summary>
        /// ItemId and ItemCount are tags 1 and 2, the same numbers the reply uses for its echoed
        /// values. Each field's Specified state is still tracked separately in each message.
        /// </summary>
        public int _ItemId = default(int);
        private bool ItemIdHasVal = false;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int ItemId
        {
            get { return this._ItemId; }
            set { this._ItemId = value; ItemIdHasVal = true;}
        }        
        public bool ItemIdSpecified
        {
            get { var dummy = ItemId; return ItemIdHasVal; }
        }

        /// <summary>
        /// No bounds are enforced. A zero or negative count is serialized as assigned and reported
        /// as specified.
        /// </summary>
        public int _ItemCount = default(int);
        private bool ItemCountHasVal = false;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int ItemCount
        {
            get { return this._ItemCount; }
            set { this._ItemCount = value; ItemCountHasVal = true;}
        }        
        public bool ItemCountSpecified
        {
            get { var dummy = ItemCount; return ItemCountHasVal; }
        }
    }
    //////////////////////////////////////////////////////////////////////////
    [ProtoContract]
    [MessageAttribute((ushort)MSGID.GC_DONATEGUILDBOSSITEM_RET)]
    public class GC_DonateGuildBossItem_Ret
    {
        /// <summary>
        /// The reply reuses tags 1 and 2 for ItemId and ItemCount and adds GuildMoney at tag 3. The
        /// request's bytes therefore match the first two fields here, but they remain separate
        /// message types with separate MSGIDs.
        /// </summary>
        public int _ItemId = default(int);
        private bool ItemIdHasVal = false;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int ItemId
        {
            get { return this._ItemId; }
            set { this._ItemId = value; ItemIdHasVal = true;}
        }        
        public bool ItemIdSpecified
        {
            get { var dummy = ItemId; return ItemIdHasVal; }
        }

        public int _ItemCount = default(int);
        private bool ItemCountHasVal = false;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int ItemCount
        {
            get { return this._ItemCount; }
            set { this._ItemCount = value; ItemCountHasVal = true;}
        }        
        public bool ItemCountSpecified
        {
            get { var dummy = ItemCount; return ItemCountHasVal; }
        }

        /// <summary>
        /// An int with its own flag. It can be specified even when ItemId and ItemCount are not, so
        /// readers check each one.
        /// </summary>
        public int _GuildMoney = default(int);
        private bool GuildMoneyHasVal = false;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int GuildMoney
        {
            get { return this._GuildMoney; }
            set { this._GuildMoney = value; GuildMoneyHasVal = true;}
        }        
        public bool GuildMoneySpecified
        {
            get { var dummy = GuildMoney; return GuildMoneyHasVal; }
        }
    }
    //////////////////////////////////////////////////////////////////////////
    [ProtoContract]
    [MessageAttribute((ushort)MSGID.CG_STARTGUILDBOSS)]
    public class CG_StartGuildBoss
    {
        /// <summary>
        /// Identical in shape to CG_GetGuildBossData. The MSGID on this class is the only thing
        /// that separates the two requests.
        /// </summary>
        public int _Param1 = default(int);
        private bool Param1HasVal = false;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Param1
        {
            get { return this._Param1; }
            set { this._Param1 = value; Param1HasVal = true;}
        }        
        public bool Param1Specified
        {
            get { var dummy = Param1; return Param1HasVal; }
        }
    }
    //////////////////////////////////////////////////////////////////////////
    [ProtoContract]
    [MessageAttribute((ushort)MSGID.GC_STARTGUILDBOSS_RET)]
    public class GC_StartGuildBoss_Ret
    {
        /// <summary>
        /// Result and GuildBossId are independent. A reply may specify Result alone, leaving
        /// GuildBossId at 0 with its Specified property false.
        /// </summary>
        public int _Result = default(int);
        private bool ResultHasVal = false;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Result
        {
            get { return this._Result; }
            set { this._Result = value; ResultHasVal = true;}
        }        
        public bool ResultSpecified
        {
            get { var dummy = this.Result; return ResultHasVal; }
        }

        /// <summary>
        /// Tag 2 in this reply. A GuildBossId read here can be compared with the one from
        /// GC_GetGuildBossData_Ret only after checking that both are specified.
        /// </summary>
        public int _GuildBossId = default(int);
        private bool GuildBossIdHasVal = false;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int GuildBossId
        {
            get { return this._GuildBossId; }
            set { this._GuildBossId = value; GuildBossIdHasVal = true;}
        }        
        public bool GuildBossIdSpecified
        {
            get { var dummy = GuildBossId; return GuildBossIdHasVal; }
        }
    }
    //////////////////////////////////////////////////////////////////////////
    [ProtoContract]
    [MessageAttribute((ushort)MSGID.GC_GUILDBOSSSTART)]
    public class GC_GuildBossStart
    {
        /// <summary>
        /// A bool field assigned false is still specified. IsStartGuildBossSpecified separates an
        /// explicit false from a missing value.
        /// </summary>
        public bool _IsStartGuildBoss = default(bool);
        /// <summary>
        /// A bool is written as a varint of 0 or 1, which takes one byte after the key (1 &lt;&lt;
        /// 3) | 0 = 8.
        /// </summary>
        private bool IsStartGuildBossHasVal = false;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public bool IsStartGuildBoss
        {
            get { return this._IsStartGuildBoss; }
            set { this._IsStartGuildBoss = value; IsStartGuildBossHasVal = true;}
        }        
        public bool IsStartGuildBossSpecified
        {
            get { var dummy = IsStartGuildBoss; return IsStartGuildBossHasVal; }
        }
    }
    //////////////////////////////////////////////////////////////////////////
    [ProtoContract]
    [MessageAttribute((ushort)MSGID.GC_SENDGUILDDINNERQUESTION)]
    public class GC_SendGuildDinnerQuestion
    {
        /// <summary>
        /// QuestionId is tag 1 in this message, in CG_AnswerGuildDinnerQuestion, and in its reply.
        /// The id can be echoed through all three without renumbering.
        /// </summary>
        public int _QuestionId = default(int);
        private bool QuestionIdHasVal = false;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int QuestionId
        {
            get { return this._QuestionId; }
            set { this._QuestionId = value; QuestionIdHasVal = true;}
        }        
        public bool QuestionIdSpecified
        {
            get { var dummy = QuestionId; return QuestionIdHasVal; }
        }

        /// <summary>
        /// Defaults to null. The Specified check below requires both a non-null value and a run of
        /// the setter before the name counts as present.
        /// </summary>
        public string _QuestionPlayerName = default(string);
        private bool QuestionPlayerNameHasVal = false;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public string QuestionPlayerName
        {
            get { return this._QuestionPlayerName; }
            set { this._QuestionPlayerName = value; QuestionPlayerNameHasVal = true;}
        }        
        public bool QuestionPlayerNameSpecified
        {
            get { return this.QuestionPlayerName != null && QuestionPlayerNameHasVal; }
        }

        /// <summary>
        /// An int with its own flag, independent of QuestionPlayerName. A message may carry the
        /// count without the name, or the name without the count.
        /// </summary>
        public int _QuestionPlayerNum = default(int);
        private bool QuestionPlayerNumHasVal = false;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int QuestionPlayerNum
        {
            get { return this._QuestionPlayerNum; }
            set { this._QuestionPlayerNum = value; QuestionPlayerNumHasVal = true;}
        }        
        public bool QuestionPlayerNumSpecified
        {
            get { var dummy = QuestionPlayerNum; return QuestionPlayerNumHasVal; }
        }

        /// <summary>
        /// QuestionTime is a long. Its unit and epoch are not fixed by this class.
        /// </summary>
        public long _QuestionTime = default(long);
        private bool QuestionTimeHasVal = false;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public long QuestionTime
        {
            get { return this._QuestionTime; }
            set { this._QuestionTime = value; QuestionTimeHasVal = true;}
        }        
        public bool QuestionTimeSpecified
        {
            get { var dummy = QuestionTime; return QuestionTimeHasVal; }
        }
    }
    //////////////////////////////////////////////////////////////////////////
    [ProtoContract]
    [MessageAttribute((ushort)MSGID.CG_ANSWERGUILDDINNERQUESTION)]
    public class CG_AnswerGuildDinnerQuestion
    {
        /// <summary>
        /// Must be assigned through the property before sending. A request built by writing
        /// _QuestionId directly would leave QuestionIdSpecified false.
        /// </summary>
        public int _QuestionId = default(int);
        private bool QuestionIdHasVal = false;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int QuestionId
        {
            get { return this._QuestionId; }
            set { this._QuestionId = value; QuestionIdHasVal = true;}
        }        
        public bool QuestionIdSpecified
        {
            get { var dummy = QuestionId; return QuestionIdHasVal; }
        }

        /// <summary>
        /// A null Answer leaves AnswerSpecified false, so it is treated as not supplied.
        /// </summary>
        public string _Answer = default(string);
        private bool AnswerHasVal = false;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public string Answer
        {
            get { return this._Answer; }
            set { this._Answer = value; AnswerHasVal = true;}
        }        
        public bool AnswerSpecified
        {
            get { return this.Answer != null && AnswerHasVal; }
        }
    }
    //////////////////////////////////////////////////////////////////////////
    [ProtoContract]
    [MessageAttribute((ushort)MSGID.GC_ANSWERGUILDDINNERQUESTION_RET)]
    public class GC_AnswerGuildDinnerQuestion_Ret
    {
        /// <summary>
        /// The reply echoes QuestionId at tag 1 and puts Result at tag 2, the same order as
        /// GC_OpGuildLuckyPacket_Ret's Op and Result.
        /// </summary>
        public int _QuestionId = default(int);
        private bool QuestionIdHasVal = false;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int QuestionId
        {
            get { return this._QuestionId; }
            set { this._QuestionId = value; QuestionIdHasVal = true;}
        }        
        public bool QuestionIdSpecified
        {
            get { var dummy = QuestionId; return QuestionIdHasVal; }
        }

        /// <summary>
        /// Tag 2 here, so a reader that expects Result at tag 1, as in the other replies, would
        /// find QuestionId there instead.
        /// </summary>
        public int _Result = default(int);
        private bool ResultHasVal = false;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Result
        {
            get { return this._Result; }
            set { this._Result = value; ResultHasVal = true;}
        }        
        public bool ResultSpecified
        {
            get { var dummy = this.Result; return ResultHasVal; }
        }
    }
    //////////////////////////////////////////////////////////////////////////
    [ProtoContract]
    [MessageAttribute((ushort)MSGID.CG_DONATEGUILDFOOD)]
    public class CG_DonateGuildFood
    {
        
        /// <summary>
        /// ItemId and ItemCount are two independent repeated fields. Nothing in this class forces
        /// them to have equal length, so a reader pairing them by index must check the counts
        /// itself.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.int")]
        public List<int> ItemId = new List<int>();
        
        /// <summary>
        /// Like ItemId, this list starts empty and is never null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, TypeName = "Shark.int")]
        public List<int> ItemCount = new List<int>();
    }
    //////////////////////////////////////////////////////////////////////////
    [ProtoContract]
    [MessageAttribute((ushort)MSGID.GC_DONATEGUILDFOOD_RET)]
    public class GC_DonateGuildFood_Ret
    {
        /// <summary>
        /// Result comes first at tag 1, followed by two further ints at tags 2 and 3. Each of the
        /// three has its own flag.
        /// </summary>
        public int _Result = default(int);
        private bool ResultHasVal = false;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Result
        {
            get { return this._Result; }
            set { this._Result = value; ResultHasVal = true;}
        }        
        public bool ResultSpecified
        {
            get { var dummy = this.Result; return ResultHasVal; }
        }

        /// <summary>
        /// Dinner and ExContribution follow the set-flag rule. An unset value reads 0 with
        /// Specified false.
        /// </summary>
        public int _Dinner = default(int);
        private bool DinnerHasVal = false;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Dinner
        {
            get { return this._Dinner; }
            set { this._Dinner = value; DinnerHasVal = true;}
        }        
        public bool DinnerSpecified
        {
            get { var dummy = Dinner; return DinnerHasVal; }
        }

        /// <summary>
        /// Independent of Dinner. Either value can be specified alone, and each unset one reads 0.
        /// </summary>
        public int _ExContribution = default(int);
        private bool ExContributionHasVal = false;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int ExContribution
        {
            get { return this._ExContribution; }
            set { this._ExContribution = value; ExContributionHasVal = true;}
        }        
        public bool ExContributionSpecified
        {
            get { var dummy = ExContribution; return ExContributionHasVal; }
        }
    }
    //////////////////////////////////////////////////////////////////////////
    [ProtoContract]
    [MessageAttribute((ushort)MSGID.GC_GUILDDINNERENROLL_RET)]
    public class GC_GuildDinnerEnroll_Ret
    {
        /// <summary>
        /// This reply's only member. If a reply is built without assigning Result, ResultSpecified
        /// stays false and Result reads 0.
        /// </summary>
        public int _Result = default(int);
        private bool ResultHasVal = false;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Result
        {
            get { return this._Result; }
            set { this._Result = value; ResultHasVal = true;}
        }        
        public bool ResultSpecified
        {
            get { var dummy = this.Result; return ResultHasVal; }
        }
    }
}
