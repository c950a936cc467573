/*
 * Holds one protobuf-net message with an int Type and an SMDDreamlandFetter Data, both marked
 * IsRequired. Each setter also raises a private flag, so the Specified properties can tell an
 * assigned value from the type's default.
 */
using System;
using ProtoBuf;

namespace Shark
{
	[Message(1665)]
	[ProtoContract]
	public class GC_DreamlandFetter_Ret
	{
	    [ProtoMember(1, IsRequired = true)]
	    public int Type
	    {
	    	get
            {
                return this._Type;
            }
            set
            {
                this._Type = value;
                this.TypeHasVal = true;
            }
        }
        public bool TypeSpecified
        {
            get
            {
                var e = this.Type;
                return this.TypeHasVal;
            }
        }
	    public int _Type;
	    
	    [ProtoMember(2, IsRequired = true)]
	    public SMDDreamlandFetter Data
	    {
	    	get
            {
                return this._Data;
            }
            set
            {
                this._Data = value;
                this.DataHasVal = true;
            }
        }
        public bool DataSpecified
        {
            get
            {
                // Both checks must pass: assigning null still raises DataHasVal, yet DataSpecified
                // stays false.
                return null != this.Data && this.DataHasVal;
            }
        }
	    public SMDDreamlandFetter _Data;
	    
	
	    private bool TypeHasVal = false;
        private bool DataHasVal = false;
	    public GC_DreamlandFetter_Ret()
		{
		}
		
    }

}
