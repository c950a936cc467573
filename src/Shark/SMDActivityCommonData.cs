/*
 * Carries four optional ints, a base id and a word level for each of two activities, as protobuf
 * fields 1 to 4. Every property follows one pattern: the setter stores the value and raises its
 * private flag, and the Specified getter returns that flag. protobuf-net reads that flag when
 * deciding whether to write the field.
 */
using ProtoBuf;

namespace Shark
{
  [global::MessageAttribute((ushort) 2079)]
  [ProtoContract]
  public class SMDActivityCommonData
  {
    /// <summary>
    /// These backing fields are public, so assigning them directly bypasses the setters and leaves
    /// the matching Specified property returning false.
    /// </summary>
    public int _TianCiHongFuBsseId;
    public int _TianCiHongFuWordLevel;
    public int _StarWishBsseId;
    public int _StarWishWordLevel;

    [ProtoMember(1, IsRequired = false)]
    public int TianCiHongFuBsseId
    {
      get => this._TianCiHongFuBsseId;
      set
      {
        this._TianCiHongFuBsseId = value;
        // The flag is raised even when the value is 0, so an explicit zero is still reported as
        // specified while an untouched field is not.
        this.TianCiHongFuBsseIdHasVal = true;
      }
    }

    public bool TianCiHongFuBsseIdSpecified
    {
      get
      {
        int fuBsseId = this.TianCiHongFuBsseId;
        return this.TianCiHongFuBsseIdHasVal;
      }
    }

    [ProtoMember(2, IsRequired = false)]
    public int TianCiHongFuWordLevel
    {
      get => this._TianCiHongFuWordLevel;
      set
      {
        this._TianCiHongFuWordLevel = value;
        this.TianCiHongFuWordLevelHasVal = true;
      }
    }

    public bool TianCiHongFuWordLevelSpecified
    {
      get
      {
        int fuWordLevel = this.TianCiHongFuWordLevel;
        return this.TianCiHongFuWordLevelHasVal;
      }
    }

    [ProtoMember(3, IsRequired = false)]
    public int StarWishBsseId
    {
      get => this._StarWishBsseId;
      set
      {
        this._StarWishBsseId = value;
        this.StarWishBsseIdHasVal = true;
      }
    }

    public bool StarWishBsseIdSpecified
    {
      get
      {
        int starWishBsseId = this.StarWishBsseId;
        return this.StarWishBsseIdHasVal;
      }
    }

    [ProtoMember(4, IsRequired = false)]
    public int StarWishWordLevel
    {
      get => this._StarWishWordLevel;
      set
      {
        this._StarWishWordLevel = value;
        this.StarWishWordLevelHasVal = true;
      }
    }

    public bool StarWishWordLevelSpecified
    {
      get
      {
        int starWishWordLevel = this.StarWishWordLevel;
        return this.StarWishWordLevelHasVal;
      }
    }

    /// <summary>
    /// All flags start false, so a new instance reports every field as unspecified until a setter
    /// runs, whether called by code or by protobuf-net while deserializing.
    /// </summary>
    private bool TianCiHongFuBsseIdHasVal = false;
    private bool TianCiHongFuWordLevelHasVal = false;
    private bool StarWishBsseIdHasVal = false;
    private bool StarWishWordLevelHasVal = false;
  }
}
