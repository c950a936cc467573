/*
 * Holds two required ints, StarWishBottleId at field 1 and StarWishBottleRate at field 2. Each
 * setter marks only its own flag, so the two Specified properties change independently of each
 * other.
 */
using ProtoBuf;

namespace Shark
{
  [global::MessageAttribute((ushort) 2081)]
  [ProtoContract]
  public class SMDStarWishBottleData
  {
    public int _StarWishBottleId;
    public int _StarWishBottleRate;

    [ProtoMember(1, IsRequired = true)]
    public int StarWishBottleId
    {
      get => this._StarWishBottleId;
      set
      {
        this._StarWishBottleId = value;
        this.StarWishBottleIdHasVal = true;
      }
    }

    public bool StarWishBottleIdSpecified
    {
      get
      {
        int starWishBottleId = this.StarWishBottleId;
        return this.StarWishBottleIdHasVal;
      }
    }

    [ProtoMember(2, IsRequired = true)]
    public int StarWishBottleRate
    {
      get => this._StarWishBottleRate;
      set
      {
        this._StarWishBottleRate = value;
        this.StarWishBottleRateHasVal = true;
      }
    }

    public bool StarWishBottleRateSpecified
    {
      get
      {
        int starWishBottleRate = this.StarWishBottleRate;
        return this.StarWishBottleRateHasVal;
      }
    }

    /// <summary>
    /// Both flags start false. For example, after StarWishBottleId = 7 alone, only
    /// StarWishBottleIdSpecified returns true, and StarWishBottleRateSpecified stays false until
    /// its setter runs.
    /// </summary>
    private bool StarWishBottleIdHasVal = false;
    private bool StarWishBottleRateHasVal = false;
  }
}
