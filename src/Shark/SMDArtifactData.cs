/*
 * Carries a repeated list of SMDArtifactUnit records under tag 1 and a repeated list of integers
 * under tag 2, together as one protobuf message.
 */
using System;
using System.Collections.Generic;
namespace Shark
{
	[global::MessageAttribute((ushort)1967)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDArtifactData
	{
		#region Get/Set
		[global::ProtoBuf.ProtoMember((int)1, IsRequired = false,TypeName="Shark.SMDArtifactUnit")]
		public List<global::Shark.SMDArtifactUnit> ArtifactList = new List<global::Shark.SMDArtifactUnit>();
		/// <summary>
		/// Starts as an empty list, not null, so an empty list puts no elements on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember((int)2, IsRequired = false,TypeName="Shark.int")]
		public List<global::System.Int32> SelectList = new List<global::System.Int32>();
		#endregion

	}
}
