/*
 * Gathers a list of SMDAvatarUnit entries with a show flag, selected model, weapon and hair ids,
 * and a level and experience value. protobuf-net writes these under tags 1 to 7, with the list as
 * a repeated field. Scalar setters record assignment in private flags that the Specified
 * properties return. The list needs no flag because it starts empty.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute((ushort)1927)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDAvatarData
	{
		/// <summary>
		/// Starts as an empty list so callers can Add without a null check; assigning null to this
		/// public field would remove that guarantee.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, TypeName = "Shark.SMDAvatarUnit")]
		public List<global::Shark.SMDAvatarUnit> AvatarUnits = new List<global::Shark.SMDAvatarUnit>();

		public bool _IsShowAvatar;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public bool IsShowAvatar
		{
			get { return _IsShowAvatar; }
			set 
			{ 
				 _IsShowAvatar = value;
				 IsShowAvatarHasVal = true;
			}
		}
		public bool IsShowAvatarSpecified
		 {
			 // If IsShowAvatar is explicitly set to false, it reads as specified. A new instance
			 // reads as not specified, even though its value is also false.
			 get { var tmp = IsShowAvatar; return IsShowAvatarHasVal; }
		 }

		public int _SelectModelId;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int SelectModelId
		{
			get { return _SelectModelId; }
			set 
			{ 
				 _SelectModelId = value;
				 SelectModelIdHasVal = true;
			}
		}
		public bool SelectModelIdSpecified
		 {
			 get { var tmp = SelectModelId; return SelectModelIdHasVal; }
		 }

		public int _SelectWeaponId;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public int SelectWeaponId
		{
			get { return _SelectWeaponId; }
			set 
			{ 
				 _SelectWeaponId = value;
				 SelectWeaponIdHasVal = true;
			}
		}
		public bool SelectWeaponIdSpecified
		 {
			 get { var tmp = SelectWeaponId; return SelectWeaponIdHasVal; }
		 }

		/// <summary>
		/// Level and experience are stored separately; nothing here keeps AvatarExp consistent with
		/// AvatarLevel.
		/// </summary>
		public int _AvatarLevel;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true)]
		public int AvatarLevel
		{
			get { return _AvatarLevel; }
			set 
			{ 
				 _AvatarLevel = value;
				 AvatarLevelHasVal = true;
			}
		}
		public bool AvatarLevelSpecified
		 {
			 get { var tmp = AvatarLevel; return AvatarLevelHasVal; }
		 }

		public int _AvatarExp;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true)]
		public int AvatarExp
		{
			get { return _AvatarExp; }
			set 
			{ 
				 _AvatarExp = value;
				 AvatarExpHasVal = true;
			}
		}
		public bool AvatarExpSpecified
		 {
			 get { var tmp = AvatarExp; return AvatarExpHasVal; }
		 }

		/// <summary>
		/// Hair uses tag 7 even though it is declared after level and experience. Tags, not
		/// declaration order, fix the wire layout, so keep them unchanged.
		/// </summary>
		public int _SelectHairId;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true)]
		public int SelectHairId
		{
			get { return _SelectHairId; }
			set 
			{ 
				 _SelectHairId = value;
				 SelectHairIdHasVal = true;
			}
		}
		public bool SelectHairIdSpecified
		 {
			 get { var tmp = SelectHairId; return SelectHairIdHasVal; }
		 }

		/// <summary>
		/// Each flag starts false and is set only by its property setter; nothing here clears it
		/// again.
		/// </summary>
		private bool IsShowAvatarHasVal = false;
		private bool SelectModelIdHasVal = false;
		private bool SelectWeaponIdHasVal = false;
		private bool AvatarLevelHasVal = false;
		private bool AvatarExpHasVal = false;
		private bool SelectHairIdHasVal = false;
	}
}
