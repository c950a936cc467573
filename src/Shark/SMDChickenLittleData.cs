/*
 * Holds one required int at field 1, stored through a setter that raises its flag.
 * TransformedChickenTimeSpecified returns that flag, so it is false on a new instance and true
 * after any assignment, 0 included.
 */
using ProtoBuf;

namespace Shark
{
  [global::MessageAttribute((ushort) 2078)]
  [ProtoContract]
  public class SMDChickenLittleData
  {
    public int _TransformedChickenTime;

    [ProtoMember(1, IsRequired = true)]
    public int TransformedChickenTime
    {
      get => this._TransformedChickenTime;
      set
      {
        this._TransformedChickenTime = value;
        this.TransformedChickenTimeHasVal = true;
      }
    }

    public bool TransformedChickenTimeSpecified
    {
      get
      {
        int transformedChickenTime = this.TransformedChickenTime;
        return this.TransformedChickenTimeHasVal;
      }
    }

    private bool TransformedChickenTimeHasVal = false;
  }
}
