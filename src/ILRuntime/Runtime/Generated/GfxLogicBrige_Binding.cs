/*
 * Connects interpreted script code to the native GfxLogicBrige class, so that script calls to its
 * members run through direct static functions. Register looks up public members of that class. It
 * hands the interpreter a redirection for each method or property accessor, and boxed getters,
 * setters and stack copy functions for each public field. Every redirection reads its arguments
 * from the interpreter's StackObject frame, where the instance, if any, sits below the arguments.
 * It calls the real member and writes any result back into the slot where the arguments began.
 * Object references live in the shared __mStack list beside the raw slots, and booleans travel as
 * Integer slots holding 1 or 0.
 */
using System;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Other;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    [Beebyte.Obfuscator.SkipAttribute]
    unsafe partial class GfxLogicBrige_Binding
    {
        /// <summary>
        /// Pairs each member of GfxLogicBrige with one of the static functions below on the given
        /// domain. The pairings only take effect once this has run, so it belongs in domain setup
        /// before script code touches these members. Each block resets args to the exact parameter
        /// list of one member and looks the member up by its compiled name, so properties appear as
        /// their get_ and set_ accessor methods.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly restricts lookups to members declared on GfxLogicBrige itself, so a
            // member inherited from a base class would not be found. Static and Instance together
            // let one flag set serve both the static accessors, such as get_Instance, and the
            // instance members.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            // args is rebuilt before every lookup; an empty array selects the parameterless
            // overload, so getters and zero-argument methods match only that signature.
            Type[] args;
            Type type = typeof(global::GfxLogicBrige);
            args = new Type[]{};
            // GetMethod with an explicit Type[] matches the parameter list exactly and returns
            // null when nothing matches, so changing a parameter type on GfxLogicBrige means the
            // matching args line here must change with it.
            method = type.GetMethod("get_Instance", flag, null, args, null);
            // get_Instance is static, so its redirection expects no instance slot on the stack,
            // unlike most instance redirections registered below.
            app.RegisterCLRMethodRedirection(method, get_Instance_0);
            args = new Type[]{typeof(System.Single)};
            method = type.GetMethod("set_ButtonSoundVolume", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_ButtonSoundVolume_1);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("set_CurSceneId", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_CurSceneId_2);
            args = new Type[]{};
            method = type.GetMethod("get_ABManager", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_ABManager_3);
            args = new Type[]{};
            method = type.GetMethod("get_CameraEffectManager", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_CameraEffectManager_4);
            args = new Type[]{};
            method = type.GetMethod("GetClientVersion", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetClientVersion_5);
            args = new Type[]{};
            method = type.GetMethod("get_GameVersion", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_GameVersion_6);
            args = new Type[]{typeof(System.Boolean)};
            method = type.GetMethod("set_IsAutocombat", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_IsAutocombat_7);
            args = new Type[]{};
            // GfxEventManager is resolved like the instance getters, but its handler reads no
            // instance slot because the property is static.
            method = type.GetMethod("get_GfxEventManager", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_GfxEventManager_8);
            args = new Type[]{};
            method = type.GetMethod("IsTiShenFu", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, IsTiShenFu_9);
            args = new Type[]{};
            method = type.GetMethod("IsAutoGongGao", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, IsAutoGongGao_10);
            args = new Type[]{};
            method = type.GetMethod("get_DeviceSN", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_DeviceSN_11);
            args = new Type[]{};
            method = type.GetMethod("get_Idfa", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Idfa_12);
            args = new Type[]{typeof(System.String)};
            method = type.GetMethod("set_ServerName", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_ServerName_13);
            args = new Type[]{typeof(System.Boolean)};
            method = type.GetMethod("SetIsInSky", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetIsInSky_14);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("set_SceneSpecialEffectState", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_SceneSpecialEffectState_15);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("set_SceneSpecialModelAndEffectState", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_SceneSpecialModelAndEffectState_16);
            args = new Type[]{typeof(UnityEngine.GameObject)};
            method = type.GetMethod("set_GoMainPlayer", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_GoMainPlayer_17);
            args = new Type[]{typeof(System.Boolean)};
            method = type.GetMethod("set_OutOfAutoOnMainMissionLevel", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_OutOfAutoOnMainMissionLevel_18);
            args = new Type[]{};
            method = type.GetMethod("IsDynamicBone", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, IsDynamicBone_19);
            args = new Type[]{};
            method = type.GetMethod("get_SceneCullParams", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_SceneCullParams_20);
            args = new Type[]{};
            method = type.GetMethod("get_SceneLogic", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_SceneLogic_21);
            args = new Type[]{typeof(System.String)};
            method = type.GetMethod("set_FirstLightMap", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_FirstLightMap_22);
            args = new Type[]{typeof(System.String)};
            method = type.GetMethod("set_SecLightMap", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_SecLightMap_23);
            args = new Type[]{typeof(System.Boolean)};
            method = type.GetMethod("set_EnableSFX", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_EnableSFX_24);
            args = new Type[]{typeof(global::CameraEffectManager)};
            method = type.GetMethod("set_CameraEffectManager", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_CameraEffectManager_25);
            args = new Type[]{typeof(System.Boolean)};
            method = type.GetMethod("SetIsDynamicBone", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetIsDynamicBone_26);
            args = new Type[]{};
            method = type.GetMethod("GetHotfixTypes", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetHotfixTypes_27);
            args = new Type[]{};
            method = type.GetMethod("ResetAppDomin", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ResetAppDomin_28);
            args = new Type[]{};
            method = type.GetMethod("get_GoMainPlayer", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_GoMainPlayer_29);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("set_MenPai", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_MenPai_30);
            args = new Type[]{typeof(System.Boolean)};
            method = type.GetMethod("set_IsFitting", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_IsFitting_31);
            args = new Type[]{};
            method = type.GetMethod("IsShowGMBtn", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, IsShowGMBtn_32);
            args = new Type[]{};
            method = type.GetMethod("get_IsFitting", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_IsFitting_33);
            args = new Type[]{};
            // IsInDemo is also static; the handler below pushes its result without popping
            // anything.
            method = type.GetMethod("get_IsInDemo", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_IsInDemo_34);
            args = new Type[]{};
            method = type.GetMethod("get_MacAddr", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_MacAddr_35);
            args = new Type[]{};
            method = type.GetMethod("GetCodeVersion", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetCodeVersion_36);
            args = new Type[]{typeof(System.Boolean)};
            method = type.GetMethod("SetIsMoving", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetIsMoving_37);
            // NavMeshAgent comes from the Unity AI namespace; the exact type must match the
            // setter's declared parameter for the lookup to succeed.
            args = new Type[]{typeof(UnityEngine.AI.NavMeshAgent)};
            method = type.GetMethod("set_NavAgent", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_NavAgent_38);
            args = new Type[]{typeof(System.Boolean)};
            method = type.GetMethod("set_MainPlayerDie", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_MainPlayerDie_39);
            args = new Type[]{typeof(System.Boolean)};
            method = type.GetMethod("SetIsMount", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetIsMount_40);
            args = new Type[]{typeof(System.Boolean)};
            method = type.GetMethod("SetIsBloodAwaken", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetIsBloodAwaken_41);
            args = new Type[]{typeof(System.Boolean)};
            method = type.GetMethod("set_IsFittingMount", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_IsFittingMount_42);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("set_CurMainMissionId", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_CurMainMissionId_43);

            // Each field is registered three ways: a getter and a setter that exchange boxed
            // values with the target passed as object, plus a pair that moves the value directly
            // between the field and an interpreter stack slot. GetField uses the same flag, so
            // only public fields declared on GfxLogicBrige resolve.
            field = type.GetField("GetSoundVolume", flag);
            app.RegisterCLRFieldGetter(field, get_GetSoundVolume_0);
            app.RegisterCLRFieldSetter(field, set_GetSoundVolume_0);
            // RegisterCLRFieldBinding takes the CopyToStack function for reads and the
            // AssignFromStack function for writes, which lets the interpreter move the value
            // without boxing it into an object first.
            app.RegisterCLRFieldBinding(field, CopyToStack_GetSoundVolume_0, AssignFromStack_GetSoundVolume_0);
            field = type.GetField("GameStartTime", flag);
            app.RegisterCLRFieldGetter(field, get_GameStartTime_1);
            app.RegisterCLRFieldSetter(field, set_GameStartTime_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_GameStartTime_1, AssignFromStack_GameStartTime_1);
            field = type.GetField("TxtMaintainInfo", flag);
            app.RegisterCLRFieldGetter(field, get_TxtMaintainInfo_2);
            app.RegisterCLRFieldSetter(field, set_TxtMaintainInfo_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_TxtMaintainInfo_2, AssignFromStack_TxtMaintainInfo_2);
            field = type.GetField("UMID", flag);
            app.RegisterCLRFieldGetter(field, get_UMID_3);
            app.RegisterCLRFieldSetter(field, set_UMID_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_UMID_3, AssignFromStack_UMID_3);
            field = type.GetField("TxtSecServerList", flag);
            app.RegisterCLRFieldGetter(field, get_TxtSecServerList_4);
            app.RegisterCLRFieldSetter(field, set_TxtSecServerList_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_TxtSecServerList_4, AssignFromStack_TxtSecServerList_4);
            field = type.GetField("TxtServerList", flag);
            app.RegisterCLRFieldGetter(field, get_TxtServerList_5);
            app.RegisterCLRFieldSetter(field, set_TxtServerList_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_TxtServerList_5, AssignFromStack_TxtServerList_5);
            field = type.GetField("TxtNoticeList", flag);
            app.RegisterCLRFieldGetter(field, get_TxtNoticeList_6);
            app.RegisterCLRFieldSetter(field, set_TxtNoticeList_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_TxtNoticeList_6, AssignFromStack_TxtNoticeList_6);
            field = type.GetField("UseTcp", flag);
            app.RegisterCLRFieldGetter(field, get_UseTcp_7);
            app.RegisterCLRFieldSetter(field, set_UseTcp_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_UseTcp_7, AssignFromStack_UseTcp_7);
            field = type.GetField("IsShowGM", flag);
            app.RegisterCLRFieldGetter(field, get_IsShowGM_8);
            app.RegisterCLRFieldSetter(field, set_IsShowGM_8);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsShowGM_8, AssignFromStack_IsShowGM_8);
            field = type.GetField("IsTiShen", flag);
            app.RegisterCLRFieldGetter(field, get_IsTiShen_9);
            app.RegisterCLRFieldSetter(field, set_IsTiShen_9);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsTiShen_9, AssignFromStack_IsTiShen_9);
            field = type.GetField("IsSceneLoading", flag);
            app.RegisterCLRFieldGetter(field, get_IsSceneLoading_10);
            app.RegisterCLRFieldSetter(field, set_IsSceneLoading_10);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsSceneLoading_10, AssignFromStack_IsSceneLoading_10);

        }

        /// <summary>
        /// Static getter with no arguments, so nothing is popped. The singleton reference is pushed
        /// at __esp itself, and the pointer one past it becomes the new top of the stack, growing
        /// the stack by one slot.
        /// </summary>
        static StackObject* get_Instance_0(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var result_of_this_method = global::GfxLogicBrige.Instance;
            return ILIntepreter.PushObject(__esp, __mStack, result_of_this_method);
        }

        static StackObject* set_CurSceneId_2(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The call consumed two slots, the instance and the value, so __ret is two below the
            // top. A void setter returns __ret unchanged, which pops both.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // An int argument is read straight from the slot's Value field. Its slot is not freed
            // because a primitive slot holds no entry in __mStack.
            System.Int32 @value = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // Arguments are pushed left to right, so the instance lies below its single argument
            // at esp-2. The cast throws if the object there is not a GfxLogicBrige, and a null
            // instance makes the property assignment throw NullReferenceException.
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Free releases the instance slot's reference in __mStack once the object has been
            // copied into the local, so the frame does not keep it referenced after the call.
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.CurSceneId = value;

            return __ret;
        }

        /// <summary>
        /// Instance getter with one slot in (the instance) and one out (the result). For example,
        /// with the instance at slot S and __esp at S+1, __ret is S, the result overwrites S and
        /// S+1 is returned, leaving the stack height unchanged.
        /// </summary>
        static StackObject* get_ABManager_3(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The instance slot is freed before PushObject writes the result into that same slot,
            // so the old reference is released before it is replaced.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.ABManager;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Reads the property that set_CameraEffectManager_25 assigns, with the same one-in,
        /// one-out frame as the other instance getters.
        /// </summary>
        static StackObject* get_CameraEffectManager_4(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.CameraEffectManager;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A plain instance method with no parameters takes the same frame shape as a property
        /// getter; only the call on the native side differs.
        /// </summary>
        static StackObject* GetClientVersion_5(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The returned value is pushed through PushObject, so the interpreter receives it as
            // an object slot rather than a raw Integer.
            var result_of_this_method = instance_of_this_method.GetClientVersion();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// GameVersion is read from the instance and pushed into the slot the instance occupied.
        /// </summary>
        static StackObject* get_GameVersion_6(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GameVersion;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Bool setter. The value slot holds an Integer, and only exactly 1 reads as true: 1 gives
        /// true, while 0, 2 or -1 all give false.
        /// </summary>
        static StackObject* set_IsAutocombat_7(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Boolean @value = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.IsAutocombat = value;

            return __ret;
        }

        /// <summary>
        /// Static getter: Minus(__esp, 0) is __esp itself because there is no instance to pop, so
        /// the result is written one slot above the previous top and the stack grows by one.
        /// </summary>
        static StackObject* get_GfxEventManager_8(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = global::GfxLogicBrige.GfxEventManager;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A bool result is not boxed. It is written as an Integer 1 or 0 into the slot the
        /// instance used, and __ret + 1 is returned so that exactly one slot remains.
        /// </summary>
        static StackObject* IsTiShenFu_9(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.IsTiShenFu();

            // Setting ObjectType tells the interpreter the slot now holds a primitive; without it
            // the slot would keep the old object type over the new Value.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Same bool return encoding as IsTiShenFu_9: a true result becomes Integer 1 at __ret and
        /// a false result becomes 0.
        /// </summary>
        static StackObject* IsAutoGongGao_10(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.IsAutoGongGao();

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// DeviceSN is pushed as an object reference into the instance's former slot.
        /// </summary>
        static StackObject* get_DeviceSN_11(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.DeviceSN;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Idfa follows the same path as DeviceSN: the instance is consumed and the property value
        /// is pushed in its place.
        /// </summary>
        static StackObject* get_Idfa_12(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.Idfa;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A string argument is an object reference held in __mStack, so unlike int or bool
        /// arguments its slot is freed too. A null string is passed through to the property
        /// unchanged.
        /// </summary>
        static StackObject* set_ServerName_13(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The value is read and freed before the instance. Both reads copy into locals first,
            // so freeing one slot does not disturb the other.
            System.String @value = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.ServerName = value;

            return __ret;
        }

        /// <summary>
        /// A method with one bool parameter uses the same two-slot frame as a bool property setter,
        /// and returns __ret to pop both slots.
        /// </summary>
        static StackObject* SetIsInSky_14(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Boolean val = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetIsInSky(val);

            return __ret;
        }

        /// <summary>
        /// Int setter. The full 32-bit Value is passed through, and no range check happens on this
        /// side.
        /// </summary>
        static StackObject* set_SceneSpecialEffectState_15(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @value = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SceneSpecialEffectState = value;

            return __ret;
        }

        /// <summary>
        /// Same frame as set_SceneSpecialEffectState_15: the int is read from esp-1 and the
        /// instance from esp-2.
        /// </summary>
        static StackObject* set_SceneSpecialModelAndEffectState_16(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @value = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SceneSpecialModelAndEffectState = value;

            return __ret;
        }

        /// <summary>
        /// The GameObject argument comes from __mStack and is freed like any object slot. Null is
        /// passed to the setter as is.
        /// </summary>
        static StackObject* set_GoMainPlayer_17(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            UnityEngine.GameObject @value = (UnityEngine.GameObject)typeof(UnityEngine.GameObject).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.GoMainPlayer = value;

            return __ret;
        }

        /// <summary>
        /// Bool setter: the flag is true only when the Integer slot holds exactly 1.
        /// </summary>
        static StackObject* set_OutOfAutoOnMainMissionLevel_18(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Boolean @value = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.OutOfAutoOnMainMissionLevel = value;

            return __ret;
        }

        /// <summary>
        /// Reports the state that SetIsDynamicBone_26 sets, returned as Integer 1 or 0 in the
        /// instance's slot.
        /// </summary>
        static StackObject* IsDynamicBone_19(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.IsDynamicBone();

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Pushes SceneCullParams as an object. If the property is a struct, PushObject receives it
        /// boxed as object.
        /// </summary>
        static StackObject* get_SceneCullParams_20(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.SceneCullParams;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// SceneLogic is read from the instance and pushed in place of it.
        /// </summary>
        static StackObject* get_SceneLogic_21(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.SceneLogic;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// String setter: both the value slot and the instance slot are freed before the
        /// assignment.
        /// </summary>
        static StackObject* set_FirstLightMap_22(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.String @value = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.FirstLightMap = value;

            return __ret;
        }

        /// <summary>
        /// Same shape as set_FirstLightMap_22, targeting SecLightMap.
        /// </summary>
        static StackObject* set_SecLightMap_23(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.String @value = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SecLightMap = value;

            return __ret;
        }

        /// <summary>
        /// The local is named val rather than value, but the decoding is the same: Value == 1 gives
        /// true.
        /// </summary>
        static StackObject* set_EnableSFX_24(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Boolean val = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.EnableSFX = val;

            return __ret;
        }

        /// <summary>
        /// Counterpart of get_CameraEffectManager_4. The object argument is cast to
        /// CameraEffectManager, and a non-null object of another type makes the cast throw.
        /// </summary>
        static StackObject* set_CameraEffectManager_25(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::CameraEffectManager @value = (global::CameraEffectManager)typeof(global::CameraEffectManager).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.CameraEffectManager = value;

            return __ret;
        }

        /// <summary>
        /// Sets the flag that IsDynamicBone_19 reads back. The bool arrives as an Integer slot.
        /// </summary>
        static StackObject* SetIsDynamicBone_26(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Boolean val = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetIsDynamicBone(val);

            return __ret;
        }

        /// <summary>
        /// Whatever GetHotfixTypes returns is pushed as a single object reference, so the
        /// interpreter receives the whole result in one slot.
        /// </summary>
        static StackObject* GetHotfixTypes_27(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetHotfixTypes();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Void instance method with no arguments: one slot (the instance) is consumed and __ret,
        /// the instance's old slot, becomes the top, so nothing is left on the stack.
        /// </summary>
        static StackObject* ResetAppDomin_28(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.ResetAppDomin();

            return __ret;
        }

        /// <summary>
        /// Reads the GameObject assigned through set_GoMainPlayer_17.
        /// </summary>
        static StackObject* get_GoMainPlayer_29(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GoMainPlayer;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Int setter for MenPai; the Integer slot value is assigned without conversion.
        /// </summary>
        static StackObject* set_MenPai_30(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @value = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.MenPai = value;

            return __ret;
        }

        /// <summary>
        /// Bool setter paired with get_IsFitting_33, so a script that writes then reads IsFitting
        /// goes through both redirections.
        /// </summary>
        static StackObject* set_IsFitting_31(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Boolean @value = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.IsFitting = value;

            return __ret;
        }

        /// <summary>
        /// A method, distinct from the IsShowGM field bound further down. Its bool result is
        /// encoded as Integer 1 or 0.
        /// </summary>
        static StackObject* IsShowGMBtn_32(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.IsShowGMBtn();

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Property read returning bool. It uses the same 1/0 Integer encoding and the same __ret +
        /// 1 return as the bool methods.
        /// </summary>
        static StackObject* get_IsFitting_33(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.IsFitting;

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Static bool getter: no instance is popped, so the 1 or 0 result is written at __esp and
        /// the stack grows by one.
        /// </summary>
        static StackObject* get_IsInDemo_34(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = global::GfxLogicBrige.IsInDemo;

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// MacAddr is pushed as an object reference into the instance's slot.
        /// </summary>
        static StackObject* get_MacAddr_35(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.MacAddr;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The result is stored directly in Value as an Integer, with no bool mapping. For example,
        /// a return of 7 leaves a slot with ObjectType Integer and Value 7 where the instance was.
        /// </summary>
        static StackObject* GetCodeVersion_36(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetCodeVersion();

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Bool parameter decoded from the Integer slot; 1 gives true and any other value gives
        /// false.
        /// </summary>
        static StackObject* SetIsMoving_37(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Boolean moving = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetIsMoving(moving);

            return __ret;
        }

        /// <summary>
        /// NavMeshAgent argument taken from __mStack; its slot and the instance slot are both freed
        /// before the assignment.
        /// </summary>
        static StackObject* set_NavAgent_38(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            UnityEngine.AI.NavMeshAgent @value = (UnityEngine.AI.NavMeshAgent)typeof(UnityEngine.AI.NavMeshAgent).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.NavAgent = value;

            return __ret;
        }

        /// <summary>
        /// Bool setter for MainPlayerDie; it pops two slots and leaves no result.
        /// </summary>
        static StackObject* set_MainPlayerDie_39(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Boolean @value = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.MainPlayerDie = value;

            return __ret;
        }

        /// <summary>
        /// Method call with one bool argument; the frame is identical to a bool setter.
        /// </summary>
        static StackObject* SetIsMount_40(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Boolean val = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetIsMount(val);

            return __ret;
        }

        /// <summary>
        /// Same as SetIsMount_40 but calls SetIsBloodAwaken with the decoded flag.
        /// </summary>
        static StackObject* SetIsBloodAwaken_41(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Boolean val = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetIsBloodAwaken(val);

            return __ret;
        }

        /// <summary>
        /// Bool setter for IsFittingMount, decoded with the same Value == 1 test.
        /// </summary>
        static StackObject* set_IsFittingMount_42(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Boolean @value = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.IsFittingMount = value;

            return __ret;
        }

        /// <summary>
        /// Int setter for CurMainMissionId, read directly from the slot's Value.
        /// </summary>
        static StackObject* set_CurMainMissionId_43(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @value = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.CurMainMissionId = value;

            return __ret;
        }


        /// <summary>
        /// Boxed getter used for reflection-style access. o is cast to GfxLogicBrige, so passing
        /// any other object throws InvalidCastException, and the delegate is returned as object,
        /// possibly null.
        /// </summary>
        static object get_GetSoundVolume_0(ref object o)
        {
            return ((global::GfxLogicBrige)o).GetSoundVolume;
        }

        /// <summary>
        /// Pushes the delegate reference at __ret and returns the slot after it, so the read
        /// occupies exactly one slot.
        /// </summary>
        static StackObject* CopyToStack_GetSoundVolume_0(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::GfxLogicBrige)o).GetSoundVolume;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Reference cast to Func&lt;string, float&gt;. A null v is accepted and clears the field,
        /// while any other delegate type makes the cast throw.
        /// </summary>
        static void set_GetSoundVolume_0(ref object o, object v)
        {
            ((global::GfxLogicBrige)o).GetSoundVolume = (System.Func<System.String, System.Single>)v;
        }

        /// <summary>
        /// The IsDelegate flag tells CheckCLRTypes the target is a delegate type, so a delegate
        /// created in script code can be converted to the Func before the cast. ptr_of_this_method
        /// is returned unchanged; this function neither frees the slot nor moves the stack.
        /// </summary>
        static StackObject* AssignFromStack_GetSoundVolume_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var result_of_this_method = (System.Func<System.String, System.Single>)typeof(System.Func<System.String, System.Single>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.IsDelegate);
            ((global::GfxLogicBrige)o).GetSoundVolume = result_of_this_method;
            return ptr_of_this_method;
        }

        /// <summary>
        /// GameStartTime is a float, so this getter returns it boxed as object.
        /// </summary>
        static object get_GameStartTime_1(ref object o)
        {
            return ((global::GfxLogicBrige)o).GameStartTime;
        }

        /// <summary>
        /// Unboxing cast: v must be a boxed float. A boxed double or int throws
        /// InvalidCastException, and null throws NullReferenceException.
        /// </summary>
        static void set_GameStartTime_1(ref object o, object v)
        {
            ((global::GfxLogicBrige)o).GameStartTime = (System.Single)v;
        }

        /// <summary>
        /// Returns the string field as object; null stays null.
        /// </summary>
        static object get_TxtMaintainInfo_2(ref object o)
        {
            return ((global::GfxLogicBrige)o).TxtMaintainInfo;
        }

        /// <summary>
        /// Pushes the string reference into the slot at __ret and returns the next slot.
        /// </summary>
        static StackObject* CopyToStack_TxtMaintainInfo_2(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::GfxLogicBrige)o).TxtMaintainInfo;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Reference cast to string: null is allowed, and any non-string object throws.
        /// </summary>
        static void set_TxtMaintainInfo_2(ref object o, object v)
        {
            ((global::GfxLogicBrige)o).TxtMaintainInfo = (System.String)v;
        }

        /// <summary>
        /// Reads the string from the stack slot and writes it to the field. The slot pointer is
        /// returned as given, leaving stack bookkeeping to the caller.
        /// </summary>
        static StackObject* AssignFromStack_TxtMaintainInfo_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var result_of_this_method = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::GfxLogicBrige)o).TxtMaintainInfo = result_of_this_method;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed-path read of UMID.
        /// </summary>
        static object get_UMID_3(ref object o)
        {
            return ((global::GfxLogicBrige)o).UMID;
        }

        /// <summary>
        /// Stack-path read of UMID; one slot is written.
        /// </summary>
        static StackObject* CopyToStack_UMID_3(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::GfxLogicBrige)o).UMID;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Boxed-path write of UMID with a reference cast to string.
        /// </summary>
        static void set_UMID_3(ref object o, object v)
        {
            ((global::GfxLogicBrige)o).UMID = (System.String)v;
        }

        /// <summary>
        /// Stack-path write of UMID; the slot is read but not freed here.
        /// </summary>
        static StackObject* AssignFromStack_UMID_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var result_of_this_method = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::GfxLogicBrige)o).UMID = result_of_this_method;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed-path read of TxtSecServerList.
        /// </summary>
        static object get_TxtSecServerList_4(ref object o)
        {
            return ((global::GfxLogicBrige)o).TxtSecServerList;
        }

        /// <summary>
        /// Copies TxtSecServerList into the slot at __ret and returns the pointer past it.
        /// </summary>
        static StackObject* CopyToStack_TxtSecServerList_4(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::GfxLogicBrige)o).TxtSecServerList;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Boxed-path write of TxtSecServerList; a null v is stored as null.
        /// </summary>
        static void set_TxtSecServerList_4(ref object o, object v)
        {
            ((global::GfxLogicBrige)o).TxtSecServerList = (System.String)v;
        }

        /// <summary>
        /// Stack-path write of TxtSecServerList, returning the same slot pointer it received.
        /// </summary>
        static StackObject* AssignFromStack_TxtSecServerList_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var result_of_this_method = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::GfxLogicBrige)o).TxtSecServerList = result_of_this_method;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed-path read of TxtServerList, separate from TxtSecServerList above.
        /// </summary>
        static object get_TxtServerList_5(ref object o)
        {
            return ((global::GfxLogicBrige)o).TxtServerList;
        }

        /// <summary>
        /// Stack-path read of TxtServerList.
        /// </summary>
        static StackObject* CopyToStack_TxtServerList_5(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::GfxLogicBrige)o).TxtServerList;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Boxed-path write of TxtServerList.
        /// </summary>
        static void set_TxtServerList_5(ref object o, object v)
        {
            ((global::GfxLogicBrige)o).TxtServerList = (System.String)v;
        }

        /// <summary>
        /// Stack-path write of TxtServerList through the same string check as the other text
        /// fields.
        /// </summary>
        static StackObject* AssignFromStack_TxtServerList_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var result_of_this_method = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::GfxLogicBrige)o).TxtServerList = result_of_this_method;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed-path read of TxtNoticeList.
        /// </summary>
        static object get_TxtNoticeList_6(ref object o)
        {
            return ((global::GfxLogicBrige)o).TxtNoticeList;
        }

        /// <summary>
        /// Stack-path read of TxtNoticeList into one slot.
        /// </summary>
        static StackObject* CopyToStack_TxtNoticeList_6(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::GfxLogicBrige)o).TxtNoticeList;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Boxed-path write of TxtNoticeList.
        /// </summary>
        static void set_TxtNoticeList_6(ref object o, object v)
        {
            ((global::GfxLogicBrige)o).TxtNoticeList = (System.String)v;
        }

        /// <summary>
        /// Stack-path write of TxtNoticeList; the returned pointer equals the input.
        /// </summary>
        static StackObject* AssignFromStack_TxtNoticeList_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var result_of_this_method = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::GfxLogicBrige)o).TxtNoticeList = result_of_this_method;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the bool field boxed; the stack path below uses an Integer slot instead.
        /// </summary>
        static object get_UseTcp_7(ref object o)
        {
            return ((global::GfxLogicBrige)o).UseTcp;
        }

        /// <summary>
        /// Bool fields are copied to the stack as Integer 1 or 0, not as objects, matching how the
        /// redirected bool methods return values.
        /// </summary>
        static StackObject* CopyToStack_UseTcp_7(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::GfxLogicBrige)o).UseTcp;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing cast to bool: null or a boxed int such as 1 throws, so callers must pass a real
        /// boxed bool.
        /// </summary>
        static void set_UseTcp_7(ref object o, object v)
        {
            ((global::GfxLogicBrige)o).UseTcp = (System.Boolean)v;
        }

        /// <summary>
        /// Only Value == 1 sets UseTcp to true; 0 or any other integer stores false.
        /// </summary>
        static StackObject* AssignFromStack_UseTcp_7(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Boolean result_of_this_method = ptr_of_this_method->Value == 1;
            ((global::GfxLogicBrige)o).UseTcp = result_of_this_method;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed read of the IsShowGM field, which is separate from the IsShowGMBtn method
        /// redirected above.
        /// </summary>
        static object get_IsShowGM_8(ref object o)
        {
            return ((global::GfxLogicBrige)o).IsShowGM;
        }

        /// <summary>
        /// Writes IsShowGM as Integer 1 or 0 at __ret and advances one slot.
        /// </summary>
        static StackObject* CopyToStack_IsShowGM_8(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::GfxLogicBrige)o).IsShowGM;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing write of IsShowGM; it requires a boxed bool.
        /// </summary>
        static void set_IsShowGM_8(ref object o, object v)
        {
            ((global::GfxLogicBrige)o).IsShowGM = (System.Boolean)v;
        }

        /// <summary>
        /// Decodes the slot with Value == 1 before assigning IsShowGM.
        /// </summary>
        static StackObject* AssignFromStack_IsShowGM_8(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Boolean result_of_this_method = ptr_of_this_method->Value == 1;
            ((global::GfxLogicBrige)o).IsShowGM = result_of_this_method;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed read of the IsTiShen field, distinct from the IsTiShenFu method.
        /// </summary>
        static object get_IsTiShen_9(ref object o)
        {
            return ((global::GfxLogicBrige)o).IsTiShen;
        }

        /// <summary>
        /// IsTiShen copied as an Integer slot: true becomes 1 and false becomes 0.
        /// </summary>
        static StackObject* CopyToStack_IsTiShen_9(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::GfxLogicBrige)o).IsTiShen;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing write of IsTiShen.
        /// </summary>
        static void set_IsTiShen_9(ref object o, object v)
        {
            ((global::GfxLogicBrige)o).IsTiShen = (System.Boolean)v;
        }

        /// <summary>
        /// IsTiShen is set true only for a slot value of exactly 1.
        /// </summary>
        static StackObject* AssignFromStack_IsTiShen_9(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Boolean result_of_this_method = ptr_of_this_method->Value == 1;
            ((global::GfxLogicBrige)o).IsTiShen = result_of_this_method;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed read of IsSceneLoading.
        /// </summary>
        static object get_IsSceneLoading_10(ref object o)
        {
            return ((global::GfxLogicBrige)o).IsSceneLoading;
        }

        /// <summary>
        /// IsSceneLoading copied to the stack with the same 1/0 encoding, occupying one slot.
        /// </summary>
        static StackObject* CopyToStack_IsSceneLoading_10(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::GfxLogicBrige)o).IsSceneLoading;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing write of IsSceneLoading; null throws NullReferenceException.
        /// </summary>
        static void set_IsSceneLoading_10(ref object o, object v)
        {
            ((global::GfxLogicBrige)o).IsSceneLoading = (System.Boolean)v;
        }

        /// <summary>
        /// Stack write of IsSceneLoading. A slot value of 2 would store false, since only 1 maps to
        /// true.
        /// </summary>
        static StackObject* AssignFromStack_IsSceneLoading_10(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Boolean result_of_this_method = ptr_of_this_method->Value == 1;
            ((global::GfxLogicBrige)o).IsSceneLoading = result_of_this_method;
            return ptr_of_this_method;
        }


    }
}
