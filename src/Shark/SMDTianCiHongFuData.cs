/*
 * Holds two optional ints, GetRedPackageIndex at field 1 and RedPackageStatu at field 2. Each is
 * tracked by a flag that only its own setter raises.
 */
using ProtoBuf;

namespace Shark
{
  [global::MessageAttribute((ushort) 2080)]
  [ProtoContract]
  public class SMDTianCiHongFuData
  {
    public int _GetRedPackageIndex;
    public int _RedPackageStatu;

    [ProtoMember(1, IsRequired = false)]
    public int GetRedPackageIndex
    {
      get => this._GetRedPackageIndex;
      set
      {
        this._GetRedPackageIndex = value;
        this.GetRedPackageIndexHasVal = true;
      }
    }

    public bool GetRedPackageIndexSpecified
    {
      get
      {
        int redPackageIndex = this.GetRedPackageIndex;
        return this.GetRedPackageIndexHasVal;
      }
    }

    [ProtoMember(2, IsRequired = false)]
    public int RedPackageStatu
    {
      get => this._RedPackageStatu;
      set
      {
        this._RedPackageStatu = value;
        this.RedPackageStatuHasVal = true;
      }
    }

    public bool RedPackageStatuSpecified
    {
      get
      {
        int redPackageStatu = this.RedPackageStatu;
        return this.RedPackageStatuHasVal;
      }
    }

    /// <summary>
    /// These flags are never cleared. Once a value is set, even to 0, its Specified property stays
    /// true for the life of the instance.
    /// </summary>
    private bool GetRedPackageIndexHasVal = false;
    private bool RedPackageStatuHasVal = false;
  }
}
