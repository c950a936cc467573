/*
 * Reply message with message number 1821 holding four optional fields: Score, Level, Binding and
 * Discount. Each property setter stores its value in a public backing field and raises a private
 * flag. The matching Specified property reads that flag, so a caller can tell a field that was
 * assigned zero or false from one that was never assigned.
 */
namespace Shark
{
    using global::ProtoBuf;
    

    [global::MessageAttribute((ushort)(1821))]
    [global::ProtoBuf.ProtoContract()]
    public class GC_SendQQGameUserInfo_Ret
    {
        public GC_SendQQGameUserInfo_Ret() {}
        
        public int _Score;
        /// <summary>
        /// These members are not marked required, unlike the fields of the request messages, so an
        /// unset field keeps its default of 0 or false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public int Score
        {
            get { return _Score; }
            set {
                _Score = value;
                ScoreHasVal = true;
            }
        }
        public bool ScoreSpecified
        {
            get { return ScoreHasVal;  }
        }
        
        public int _Level;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public int Level
        {
            get { return _Level; }
            set {
                _Level = value;
                LevelHasVal = true;
            }
        }
        public bool LevelSpecified
        {
            get { return LevelHasVal;  }
        }
        
        public bool _Binding;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public bool Binding
        {
            get { return _Binding; }
            set {
                _Binding = value;
                BindingHasVal = true;
            }
        }
        public bool BindingSpecified
        {
            get { return BindingHasVal;  }
        }
        
        public int _Discount;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
        public int Discount
        {
            get { return _Discount; }
            set {
                _Discount = value;
                DiscountHasVal = true;
            }
        }
        /// <summary>
        /// For example, setting Discount = 0 leaves _Discount at 0 as before but changes
        /// DiscountSpecified from false to true.
        /// </summary>
        public bool DiscountSpecified
        {
            get { return DiscountHasVal;  }
        }

        private bool ScoreHasVal = false ;
        private bool LevelHasVal = false ;
        private bool BindingHasVal = false ;
        private bool DiscountHasVal = false ;
    }
    
}
