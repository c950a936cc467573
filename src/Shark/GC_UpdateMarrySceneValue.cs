/*
 * Declares one protobuf-net contract, id 1049, holding a single required int whose setter marks it
 * present. ValueSpecified therefore turns true on the first assignment, even of 0, while a direct
 * write to _Value leaves it false.
 */
namespace Shark
{

    using pb = global::ProtoBuf;

    using global::System.Collections.Generic;

    using global::System.Text;

    using global::System.Linq;



    [global::MessageAttribute((ushort)1049)]

    [pb::ProtoContract()]

    public class GC_UpdateMarrySceneValue

    {



        public int _Value;

        [pb::ProtoMember(1, IsRequired = true)]

        public int Value

        {

            get { return _Value; }

            set

            {

                _Value = value;

                ValueHasVal = true;

            }

        }

        public bool ValueSpecified => (Value != null && ValueHasVal);

        private bool ValueHasVal = false;

    }

}
