/*
 * Protobuf-net message 87, used as the element type of GC_DispatchEventList.itemList. It has five
 * required fields (type, state, index, strString, scriptId) and two optional ones, uiId and
 * platformId. Each setter marks a private flag that the numeric Specified getters return, while
 * strStringSpecified also requires a non-null string.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute((ushort)87)]
	[global::ProtoBuf.ProtoContract()]
	public class Struct_ScriptEventItem
	{

		public Struct_ScriptEventItem() {}
	
		public int _type = default(int);
		private bool typeHasVal = false;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int type
		{
			get {return _type;}
			set 
			{
				_type = value;
				typeHasVal = true;
			}
		}
		public bool typeSpecified
		{
			get { _ = type; return typeHasVal;}
		} 
	
	
		public int _state = default(int);
		private bool stateHasVal = false;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int state
		{
			get {return _state;}
			set 
			{
				_state = value;
				stateHasVal = true;
			}
		}
		public bool stateSpecified
		{
			get { _ = state; return stateHasVal;}
		} 
	
	
		/// <summary>
		/// index is a plain int with no range check, so any value, including a negative one, is
		/// stored and flagged.
		/// </summary>
		public int _index = default(int);
		private bool indexHasVal = false;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int index
		{
			get {return _index;}
			set 
			{
				_index = value;
				indexHasVal = true;
			}
		}
		public bool indexSpecified
		{
			get { _ = index; return indexHasVal;}
		} 
	
	
		/// <summary>
		/// strString is the only reference-typed field here, so it starts as null rather than 0
		/// like the others.
		/// </summary>
		public string _strString = default(string);
		private bool strStringHasVal = false;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public string strString
		{
			get {return _strString;}
			set 
			{
				_strString = value;
				strStringHasVal = true;
			}
		}
		public bool strStringSpecified
		{
			// Assigning null through the property sets the flag but still yields false, so a
			// required string left null is reported as unspecified.
			get { return (object)strString != null && strStringHasVal;}
		} 
	
	
		public int _scriptId = default(int);
		private bool scriptIdHasVal = false;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true)]
		public int scriptId
		{
			get {return _scriptId;}
			set 
			{
				_scriptId = value;
				scriptIdHasVal = true;
			}
		}
		public bool scriptIdSpecified
		{
			get { _ = scriptId; return scriptIdHasVal;}
		} 
	
	
		public int _uiId = default(int);
		private bool uiIdHasVal = false;
		/// <summary>
		/// uiId and platformId are the only optional fields here, and their Specified getters stay
		/// false until each is assigned through its property.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false)]
		public int uiId
		{
			get {return _uiId;}
			set 
			{
				_uiId = value;
				uiIdHasVal = true;
			}
		}
		public bool uiIdSpecified
		{
			get { _ = uiId; return uiIdHasVal;}
		} 
	
	
		public int _platformId = default(int);
		private bool platformIdHasVal = false;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false)]
		public int platformId
		{
			get {return _platformId;}
			set 
			{
				_platformId = value;
				platformIdHasVal = true;
			}
		}
		public bool platformIdSpecified
		{
			get { _ = platformId; return platformIdHasVal;}
		} 
	
	}
}
