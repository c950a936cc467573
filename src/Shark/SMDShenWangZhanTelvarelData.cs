/*
 * Holds season state: two lists of SMDSeasonData at fields 1 and 2, three longs, an int and a bool
 * at fields 3 to 7, and an SMDZhanJiaPainting value at field 8. Each non-list property stores its
 * value through a setter that raises a private flag, and its Specified getter returns that flag.
 * protobuf-net reads that flag when deciding whether to write the field. Both lists start empty,
 * while the painting value starts null.
 */
using ProtoBuf;
using System.Collections.Generic;
namespace Shark
{
  [global::MessageAttribute((ushort) 2084)]
  [ProtoContract]
  public class SMDShenWangZhanTelvarelData
  {
    public long _CurrGuid;
    public long _CurrIntegral;
    public int _CurrSeasonId;
    public long _PracticeIntegral;
    public bool _IsMov;
    /// <summary>
    /// This public backing field is null until assigned. Writing it directly leaves
    /// ZhanJiaPaintingDataSpecified false.
    /// </summary>
    public SMDZhanJiaPainting _ZhanJiaPaintingData;

    /// <summary>
    /// BagList and EquipedList share an element type but are separate fields. Nothing here stops
    /// the same item object from appearing in both.
    /// </summary>
    [ProtoMember(1, TypeName = "Shark.SMDSeasonData")]
    public List<SMDSeasonData> BagList = new List<SMDSeasonData>();

    [ProtoMember(2, TypeName = "Shark.SMDSeasonData")]
    public List<SMDSeasonData> EquipedList = new List<SMDSeasonData>();

    [ProtoMember(3, IsRequired = false)]
    public long CurrGuid
    {
      get => this._CurrGuid;
      set
      {
        this._CurrGuid = value;
        this.CurrGuidHasVal = true;
      }
    }

    public bool CurrGuidSpecified
    {
      get
      {
        long currGuid = this.CurrGuid;
        return this.CurrGuidHasVal;
      }
    }

    [ProtoMember(4, IsRequired = false)]
    public long CurrIntegral
    {
      get => this._CurrIntegral;
      set
      {
        this._CurrIntegral = value;
        this.CurrIntegralHasVal = true;
      }
    }

    public bool CurrIntegralSpecified
    {
      get
      {
        long currIntegral = this.CurrIntegral;
        return this.CurrIntegralHasVal;
      }
    }

    [ProtoMember(5, IsRequired = false)]
    public int CurrSeasonId
    {
      get => this._CurrSeasonId;
      set
      {
        this._CurrSeasonId = value;
        this.CurrSeasonIdHasVal = true;
      }
    }

    public bool CurrSeasonIdSpecified
    {
      get
      {
        int currSeasonId = this.CurrSeasonId;
        return this.CurrSeasonIdHasVal;
      }
    }

    [ProtoMember(6, IsRequired = false)]
    public long PracticeIntegral
    {
      get => this._PracticeIntegral;
      set
      {
        this._PracticeIntegral = value;
        this.PracticeIntegralHasVal = true;
      }
    }

    public bool PracticeIntegralSpecified
    {
      get
      {
        long practiceIntegral = this.PracticeIntegral;
        return this.PracticeIntegralHasVal;
      }
    }

    [ProtoMember(7, IsRequired = false)]
    public bool IsMov
    {
      get => this._IsMov;
      set
      {
        // The flag is raised even for false, so IsMov = false is reported as specified and can be
        // told apart from a value never set.
        this._IsMov = value;
        this.IsMovHasVal = true;
      }
    }

    public bool IsMovSpecified
    {
      get
      {
        bool isMov = this.IsMov;
        return this.IsMovHasVal;
      }
    }

    [ProtoMember(8, IsRequired = false)]
    public SMDZhanJiaPainting ZhanJiaPaintingData
    {
      get => this._ZhanJiaPaintingData;
      set
      {
        this._ZhanJiaPaintingData = value;
        this.ZhanJiaPaintingDataHasVal = true;
      }
    }

    public bool ZhanJiaPaintingDataSpecified
    {
      // This getter requires a non-null value as well as the flag. Assigning null raises the flag
      // but still yields false.
      get => this.ZhanJiaPaintingData != null && this.ZhanJiaPaintingDataHasVal;
    }

    private bool CurrGuidHasVal = false;
    private bool CurrIntegralHasVal = false;
    private bool CurrSeasonIdHasVal = false;
    private bool PracticeIntegralHasVal = false;
    private bool IsMovHasVal = false;
    private bool ZhanJiaPaintingDataHasVal = false;
  }
}
