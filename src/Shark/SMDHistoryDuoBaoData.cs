/*
 * Records one history entry: optional strings Name and ItemName (fields 1 and 2) and an optional
 * int ItemId (field 3). The string Specified getters need both a non-null value and a raised flag.
 * ItemIdSpecified needs only the flag, so ItemId = 0 counts as specified.
 */
using ProtoBuf;
namespace Shark
{
  [global::MessageAttribute((ushort) 2062)]
  [ProtoContract]
  public class SMDHistoryDuoBaoData
  {
    public string _Name;
    public string _ItemName;
    public int _ItemId;

    [ProtoMember(1, IsRequired = false)]
    public string Name
    {
      get => this._Name;
      set
      {
        this._Name = value;
        this.NameHasVal = true;
      }
    }

    /// <summary>
    /// This is written as an expression-bodied property but behaves exactly like ItemNameSpecified
    /// below.
    /// </summary>
    public bool NameSpecified => this.Name != null && this.NameHasVal;

    [ProtoMember(2, IsRequired = false)]
    public string ItemName
    {
      get => this._ItemName;
      set
      {
        this._ItemName = value;
        this.ItemNameHasVal = true;
      }
    }

    public bool ItemNameSpecified
    {
      get => this.ItemName != null && this.ItemNameHasVal;
    }

    [ProtoMember(3, IsRequired = false)]
    public int ItemId
    {
      get => this._ItemId;
      set
      {
        this._ItemId = value;
        this.ItemIdHasVal = true;
      }
    }

    public bool ItemIdSpecified
    {
      get
      {
        int itemId = this.ItemId;
        return this.ItemIdHasVal;
      }
    }

    private bool NameHasVal = false;
    private bool ItemNameHasVal = false;
    private bool ItemIdHasVal = false;
  }
}
