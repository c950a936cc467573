/*
 * Defines message 1428, which describes one entry: an int ObjId as field 1, an int State as field
 * 2, and float coordinates Posx and Posz as fields 3 and 4, all optional. Each member has a
 * private set flag that its setter raises and its Specified property reports, so a sender can
 * leave any of the four unset. GC_RefTuTengOccupyState holds a list of these.
 */
namespace Shark
{
    [global::MessageAttribute((ushort)1428)]
    [global::ProtoBuf.ProtoContract()]
    public class TuTengOccupyStateData
    {
        public int _ObjId;
        public int _State;
        public float _Posx;
        public float _Posz;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ObjId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ObjId
        {
            get { return _ObjId; }
            set {
                _ObjId = value;
                this.ObjIdHasVal = true;
            }
        }
        public bool ObjIdSpecified{
            get{
                var v = this.ObjId;
                return this.ObjIdHasVal;
            }
        }
        bool ObjIdHasVal = false;
            
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"State", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int State
        {
            get { return _State; }
            set {
                _State = value;
                this.StateHasVal = true;
            }
        }
        public bool StateSpecified{
            get{
                var v = this.State;
                return this.StateHasVal;
            }
        }
        bool StateHasVal = false;
            
        /// <summary>
        /// FixedSize writes the float as four raw bytes, so every Posx takes the same space
        /// whatever its value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Posx", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float Posx
        {
            get { return _Posx; }
            set {
                _Posx = value;
                // Assigning 0f still raises the flag, so PosxSpecified tells a position at zero
                // apart from one that was never set.
                this.PosxHasVal = true;
            }
        }
        public bool PosxSpecified{
            get{
                var v = this.Posx;
                return this.PosxHasVal;
            }
        }
        bool PosxHasVal = false;
            
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Posz", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float Posz
        {
            get { return _Posz; }
            set {
                _Posz = value;
                this.PoszHasVal = true;
            }
        }
        public bool PoszSpecified{
            get{
                var v = this.Posz;
                return this.PoszHasVal;
            }
        }
        bool PoszHasVal = false;
    }
}
