/*
 * Carries a list of daily mission indexes (field 1) and three required strings at fields 2 to 4:
 * ClientVersion, ModelInformation and DeviceInformation. Unlike the int properties elsewhere, each
 * string's Specified getter also requires a non-null value.
 */
using ProtoBuf;
using System.Collections.Generic;
namespace Shark
{
  [global::MessageAttribute((ushort) 2066)]
  [ProtoContract]
  public class SMDExtraField
  {
    public string _ClientVersion;
    public string _ModelInformation;
    public string _DeviceInformation;

    [ProtoMember(1, TypeName = "Shark.int")]
    public List<int> DailyMissIndex = new List<int>();

    [ProtoMember(2, IsRequired = true)]
    public string ClientVersion
    {
      get => this._ClientVersion;
      set
      {
        this._ClientVersion = value;
        this.ClientVersionHasVal = true;
      }
    }

    public bool ClientVersionSpecified
    {
      // Assigning null raises the flag, yet this still returns false. Any non-null assignment
      // makes it return true.
      get => this.ClientVersion != null && this.ClientVersionHasVal;
    }

    [ProtoMember(3, IsRequired = true)]
    public string ModelInformation
    {
      get => this._ModelInformation;
      set
      {
        this._ModelInformation = value;
        this.ModelInformationHasVal = true;
      }
    }

    public bool ModelInformationSpecified
    {
      get => this.ModelInformation != null && this.ModelInformationHasVal;
    }

    [ProtoMember(4, IsRequired = true)]
    public string DeviceInformation
    {
      get => this._DeviceInformation;
      set
      {
        this._DeviceInformation = value;
        this.DeviceInformationHasVal = true;
      }
    }

    public bool DeviceInformationSpecified
    {
      get => this.DeviceInformation != null && this.DeviceInformationHasVal;
    }

    /// <summary>
    /// Flags are never cleared once raised. After a null assignment, only reassigning a non-null
    /// string makes Specified true again.
    /// </summary>
    private bool ClientVersionHasVal = false;
    private bool ModelInformationHasVal = false;
    private bool DeviceInformationHasVal = false;
  }
}
