/*
 * Registers with an ILRuntime AppDomain the adapters that let interpreted methods be passed to
 * host code as specific delegate types. Each RegisterDelegateConvertor<T> call supplies a function
 * that takes the generic Action or Func ILRuntime built for an interpreted method. That function
 * returns a new T whose body casts the delegate back to the Action or Func with the same parameter
 * list, then forwards every argument and any return value in order. The RegisterMethodDelegate and
 * RegisterFunctionDelegate calls register those Action and Func shapes themselves. Reg must run on
 * an AppDomain before interpreted code hands such a callback to host code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.Runtime.Stack;

/// <summary>
/// Stateless holder for Reg; it keeps no fields, so calling Reg on another AppDomain registers the
/// same set there.
/// </summary>
public unsafe class DelegateConvertorGen
{
    /// <summary>
    /// Each registration is keyed by delegate type on appdomain.DelegateManager, and the lambdas
    /// passed in run later, when ILRuntime converts an interpreted method, not during Reg. The cast
    /// inside each returned delegate runs on every invocation. A mismatch between T's parameters
    /// and the Action or Func type act really has therefore surfaces as an InvalidCastException
    /// when host code calls back, not here.
    /// </summary>
    public static void Reg(ILRuntime.Runtime.Enviorment.AppDomain appdomain)
    {
        // OnAssetLoadDelegate takes (asset, param1), and the wrapper passes them as the two
        // arguments of an Action<UnityEngine.Object, object>, the shape registered just below.
        appdomain.DelegateManager.RegisterDelegateConvertor<AssetLoadTask.OnAssetLoadDelegate>((act) =>
        {
            // The new delegate closes over act, so act and the interpreted method behind it stay
            // reachable for as long as host code holds the returned delegate.
            return new AssetLoadTask.OnAssetLoadDelegate((asset, param1) =>
            {
                ((Action<UnityEngine.Object, System.Object>)act)(asset, param1);
            });
        });

        // Registers Action<UnityEngine.Object, object> so an interpreted method with that
        // signature can be wrapped at all; the convertor above casts act to exactly this type.
        appdomain.DelegateManager.RegisterMethodDelegate<UnityEngine.Object, System.Object>();
        // ThreadStart has no parameters, so act is cast to plain Action; when a host Thread
        // starts, the interpreted method runs on that new thread.
        appdomain.DelegateManager.RegisterDelegateConvertor<System.Threading.ThreadStart>((act) =>
        {
            return new System.Threading.ThreadStart(() =>
            {
                ((Action)act)();
            });
        });

        // Registers Func<Task>, so an interpreted method returning a Task can be handed to host
        // APIs taking a Func<Task>, such as that overload of Task.Run.
        appdomain.DelegateManager.RegisterFunctionDelegate<System.Threading.Tasks.Task>();
        // WaitCallback receives one object state, forwarded unchanged as the Action<object>
        // argument; used with ThreadPool.QueueUserWorkItem, the interpreted method runs on a pool
        // thread.
        appdomain.DelegateManager.RegisterDelegateConvertor<System.Threading.WaitCallback>((act) =>
        {
            return new System.Threading.WaitCallback((state) =>
            {
                ((Action<System.Object>)act)(state);
            });
        });

        // The AssetBundleInfo being reported is passed straight to an Action<AssetBundleInfo>.
        appdomain.DelegateManager.RegisterDelegateConvertor<GameFramework.AssetBundleInfo.OnUnloadedHandler>((act) =>
        {
            return new GameFramework.AssetBundleInfo.OnUnloadedHandler((abi) =>
            {
                ((Action<GameFramework.AssetBundleInfo>)act)(abi);
            });
        });

        // LoadAssetCompleteHandler has the same Action<AssetBundleInfo> shape as OnUnloadedHandler
        // above, so one interpreted Action type can back either delegate; only the target type T
        // differs.
        appdomain.DelegateManager.RegisterDelegateConvertor<GameFramework.AssetBundleManager.LoadAssetCompleteHandler>((act) =>
        {
            return new GameFramework.AssetBundleManager.LoadAssetCompleteHandler((info) =>
            {
                ((Action<GameFramework.AssetBundleInfo>)act)(info);
            });
        });

        // The argument here is an AssetBundleLoader rather than an AssetBundleInfo, so act must
        // have been built as Action<AssetBundleLoader>.
        appdomain.DelegateManager.RegisterDelegateConvertor<GameFramework.AssetBundleManager.LoaderCompleteHandler>((act) =>
        {
            return new GameFramework.AssetBundleManager.LoaderCompleteHandler((info) =>
            {
                ((Action<GameFramework.AssetBundleLoader>)act)(info);
            });
        });

        // Forwards the AssetBundleLoadProgress value to the interpreted handler unchanged.
        appdomain.DelegateManager.RegisterDelegateConvertor<GameFramework.AssetBundleManager.LoadProgressHandler>((act) =>
        {
            return new GameFramework.AssetBundleManager.LoadProgressHandler((progress) =>
            {
                ((Action<GameFramework.AssetBundleLoadProgress>)act)(progress);
            });
        });

        // EventDelegate.Callback takes nothing and returns nothing, so the same plain-Action
        // wrapping as ThreadStart applies.
        appdomain.DelegateManager.RegisterDelegateConvertor<EventDelegate.Callback>((act) =>
        {
            return new EventDelegate.Callback(() =>
            {
                ((Action)act)();
            });
        });

        // Interpreted class instances reach host code as ILTypeInstance, so this lets host sorting
        // such as List<ILTypeInstance>.Sort call an interpreted comparer. The result follows the
        // Comparison contract: negative when x sorts before y, zero when they are equal, positive
        // otherwise.
        appdomain.DelegateManager.RegisterDelegateConvertor<System.Comparison<ILRuntime.Runtime.Intepreter.ILTypeInstance>>((act) =>
        {
            return new System.Comparison<ILRuntime.Runtime.Intepreter.ILTypeInstance>((x, y) =>
            {
                // Unlike the void wrappers, this one returns act's int result; the matching
                // Func<ILTypeInstance, ILTypeInstance, int> is registered in
                // FunctionDelegateGen.Reg.
                return ((Func<ILRuntime.Runtime.Intepreter.ILTypeInstance, ILRuntime.Runtime.Intepreter.ILTypeInstance, System.Int32>)act)(x, y);
            });
        });

        // UICamera.VoidDelegate carries one GameObject, forwarded as Action<GameObject>.
        appdomain.DelegateManager.RegisterDelegateConvertor<UICamera.VoidDelegate>((act) =>
        {
            return new UICamera.VoidDelegate((go) =>
            {
                ((Action<UnityEngine.GameObject>)act)(go);
            });
        });

        // The non-generic GfxMyEventHandler is a distinct type from each GfxMyEventHandler<...>
        // below, so every closed generic form needs its own convertor even though the wrapping
        // pattern is the same.
        appdomain.DelegateManager.RegisterDelegateConvertor<GfxMyEventHandler>((act) =>
        {
            return new GfxMyEventHandler(() =>
            {
                ((Action)act)();
            });
        });

        // The three arguments map by position: arg1, arg2 and arg3 become the Action's first,
        // second and third parameters, so the Action's type arguments must appear in the same
        // order.
        appdomain.DelegateManager.RegisterDelegateConvertor<GfxMyEventHandler<UnityEngine.GameObject, System.String, UnityEngine.Camera>>((act) =>
        {
            return new GfxMyEventHandler<UnityEngine.GameObject, System.String, UnityEngine.Camera>((arg1, arg2, arg3) =>
            {
                ((Action<UnityEngine.GameObject, System.String, UnityEngine.Camera>)act)(arg1, arg2, arg3);
            });
        });

        // The List<string> is passed as the same reference, so changes the interpreted handler
        // makes to it are seen by the caller.
        appdomain.DelegateManager.RegisterDelegateConvertor<GfxMyEventHandler<UnityEngine.GameObject, System.Collections.Generic.List<System.String>, WellFired.USGameSetMainPlayer>>((act) =>
        {
            return new GfxMyEventHandler<UnityEngine.GameObject, System.Collections.Generic.List<System.String>, WellFired.USGameSetMainPlayer>((arg1, arg2, arg3) =>
            {
                ((Action<UnityEngine.GameObject, System.Collections.Generic.List<System.String>, WellFired.USGameSetMainPlayer>)act)(arg1, arg2, arg3);
            });
        });

        // Single-argument form for a WellFired.USGameSetWing value.
        appdomain.DelegateManager.RegisterDelegateConvertor<GfxMyEventHandler<WellFired.USGameSetWing>>((act) =>
        {
            return new GfxMyEventHandler<WellFired.USGameSetWing>((arg) =>
            {
                ((Action<WellFired.USGameSetWing>)act)(arg);
            });
        });

        // Value-type arguments such as int go straight through to Action<int>; this wrapper does
        // not box them to object.
        appdomain.DelegateManager.RegisterDelegateConvertor<GfxMyEventHandler<System.Int32>>((act) =>
        {
            return new GfxMyEventHandler<System.Int32>((arg) =>
            {
                ((Action<System.Int32>)act)(arg);
            });
        });

        // The int, float and WellFired.USUIShowDialog arguments keep their declared order.
        appdomain.DelegateManager.RegisterDelegateConvertor<GfxMyEventHandler<System.Int32, System.Single, WellFired.USUIShowDialog>>((act) =>
        {
            return new GfxMyEventHandler<System.Int32, System.Single, WellFired.USUIShowDialog>((arg1, arg2, arg3) =>
            {
                ((Action<System.Int32, System.Single, WellFired.USUIShowDialog>)act)(arg1, arg2, arg3);
            });
        });

        appdomain.DelegateManager.RegisterDelegateConvertor<GfxMyEventHandler<System.Int32, System.Int32>>((act) =>
        {
            return new GfxMyEventHandler<System.Int32, System.Int32>((arg1, arg2) =>
            {
                ((Action<System.Int32, System.Int32>)act)(arg1, arg2);
            });
        });

        appdomain.DelegateManager.RegisterDelegateConvertor<GfxMyEventHandler<UnityEngine.GameObject, UnityEngine.GameObject>>((act) =>
        {
            return new GfxMyEventHandler<UnityEngine.GameObject, UnityEngine.GameObject>((arg1, arg2) =>
            {
                ((Action<UnityEngine.GameObject, UnityEngine.GameObject>)act)(arg1, arg2);
            });
        });

        // Each distinct type argument, here bool, yields a separate closed type with its own
        // convertor entry.
        appdomain.DelegateManager.RegisterDelegateConvertor<GfxMyEventHandler<System.Boolean>>((act) =>
        {
            return new GfxMyEventHandler<System.Boolean>((arg) =>
            {
                ((Action<System.Boolean>)act)(arg);
            });
        });

        appdomain.DelegateManager.RegisterDelegateConvertor<GfxMyEventHandler<System.String>>((act) =>
        {
            return new GfxMyEventHandler<System.String>((arg) =>
            {
                ((Action<System.String>)act)(arg);
            });
        });

        appdomain.DelegateManager.RegisterDelegateConvertor<GfxMyEventHandler<System.String>>((act) =>
        {
            return new GfxMyEventHandler<System.String>((arg) =>
            {
                ((Action<System.String>)act)(arg);
            });
        });

        // Vector3 is a struct, so the handler receives a copy, and assigning to arg inside
        // interpreted code does not reach the caller.
        appdomain.DelegateManager.RegisterDelegateConvertor<GfxMyEventHandler<UnityEngine.Vector3>>((act) =>
        {
            return new GfxMyEventHandler<UnityEngine.Vector3>((arg) =>
            {
                ((Action<UnityEngine.Vector3>)act)(arg);
            });
        });

        appdomain.DelegateManager.RegisterDelegateConvertor<GfxMyEventHandler<System.Collections.Generic.List<UnityEngine.GameObject>>>((act) =>
        {
            return new GfxMyEventHandler<System.Collections.Generic.List<UnityEngine.GameObject>>((arg) =>
            {
                ((Action<System.Collections.Generic.List<UnityEngine.GameObject>>)act)(arg);
            });
        });

        // The ModifyDataGroup[] array is passed as the same array reference, between two
        // GameObject arguments.
        appdomain.DelegateManager.RegisterDelegateConvertor<GfxMyEventHandler<UnityEngine.GameObject, ModifyDataGroup[], UnityEngine.GameObject>>((act) =>
        {
            return new GfxMyEventHandler<UnityEngine.GameObject, ModifyDataGroup[], UnityEngine.GameObject>((arg1, arg2, arg3) =>
            {
                ((Action<UnityEngine.GameObject, ModifyDataGroup[], UnityEngine.GameObject>)act)(arg1, arg2, arg3);
            });
        });

        // CallbackWithGO has the same Action<GameObject> shape as UICamera.VoidDelegate, so one
        // interpreted Action type serves both targets.
        appdomain.DelegateManager.RegisterDelegateConvertor<EventDelegate.CallbackWithGO>((act) =>
        {
            return new EventDelegate.CallbackWithGO((go) =>
            {
                ((Action<UnityEngine.GameObject>)act)(go);
            });
        });

        // Four arguments, the instantiated GameObject and then three object parameters, are
        // forwarded in order to an Action with four type arguments.
        appdomain.DelegateManager.RegisterDelegateConvertor<PrefabLoadTask.OnPrefabLoadDelegate>((act) =>
        {
            return new PrefabLoadTask.OnPrefabLoadDelegate((instGo, param1, param2, param3) =>
            {
                ((Action<UnityEngine.GameObject, System.Object, System.Object, System.Object>)act)(instGo, param1, param2, param3);
            });
        });

        // Host search methods such as List<ILTypeInstance>.Find call this once per element, and
        // the interpreted bool result decides the match and is returned as is.
        appdomain.DelegateManager.RegisterDelegateConvertor<System.Predicate<ILRuntime.Runtime.Intepreter.ILTypeInstance>>((act) =>
        {
            return new System.Predicate<ILRuntime.Runtime.Intepreter.ILTypeInstance>((obj) =>
            {
                return ((Func<ILRuntime.Runtime.Intepreter.ILTypeInstance, System.Boolean>)act)(obj);
            });
        });

        appdomain.DelegateManager.RegisterDelegateConvertor<UIEventListener.VoidDelegate>((act) =>
        {
            return new UIEventListener.VoidDelegate((go) =>
            {
                ((Action<UnityEngine.GameObject>)act)(go);
            });
        });

        appdomain.DelegateManager.RegisterDelegateConvertor<EffectLoadTask.OnEffectLoad>((act) =>
        {
            return new EffectLoadTask.OnEffectLoad((vTask) =>
            {
                ((Action<EffectLoadTask>)act)(vTask);
            });
        });

        // The SoundClip and its SoundClipParam are forwarded as the Action's two arguments.
        appdomain.DelegateManager.RegisterDelegateConvertor<SoundLoadtask.GetSoundClipDelegate>((act) =>
        {
            return new SoundLoadtask.GetSoundClipDelegate((soundClip, param) =>
            {
                ((Action<SoundClip, SoundClipParam>)act)(soundClip, param);
            });
        });

        // bSuccess and the object[] param are forwarded as one array reference, not spread into
        // separate arguments.
        appdomain.DelegateManager.RegisterDelegateConvertor<UILoadTask.OnOpenUIDelegate>((act) =>
        {
            return new UILoadTask.OnOpenUIDelegate((bSuccess, param) =>
            {
                ((Action<System.Boolean, System.Object[]>)act)(bSuccess, param);
            });
        });

        // The gesture arrives typed as object and stays object; casting it to a concrete type is
        // up to the interpreted handler.
        appdomain.DelegateManager.RegisterDelegateConvertor<RecognizerCallBack.GestureDelegate>((act) =>
        {
            return new RecognizerCallBack.GestureDelegate((gesture) =>
            {
                ((Action<System.Object>)act)(gesture);
            });
        });

        // Five arguments map to Action<string, GameObject, object, object, object> in the order
        // (modelName, resObj, param1, param2, param3).
        appdomain.DelegateManager.RegisterDelegateConvertor<CharModelLoadTask.LoadSingleFinish>((act) =>
        {
            return new CharModelLoadTask.LoadSingleFinish((modelName, resObj, param1, param2, param3) =>
            {
                ((Action<System.String, UnityEngine.GameObject, System.Object, System.Object, System.Object>)act)(modelName, resObj, param1, param2, param3);
            });
        });

        appdomain.DelegateManager.RegisterDelegateConvertor<TextureNotUITextureLoadTask.OnTextureLoadDelegate>((act) =>
        {
            return new TextureNotUITextureLoadTask.OnTextureLoadDelegate((tex, param1, param2, param3) =>
            {
                ((Action<UnityEngine.Texture, System.Object, System.Object, System.Object>)act)(tex, param1, param2, param3);
            });
        });

        // The Action type must list string, AnimationClip, int, bool and string in exactly this
        // order, matching (animaName, clip, nId, bFirstTime, path).
        appdomain.DelegateManager.RegisterDelegateConvertor<AnimationLoadTask.OnAnimationLoad>((act) =>
        {
            return new AnimationLoadTask.OnAnimationLoad((animaName, clip, nId, bFirstTime, path) =>
            {
                ((Action<System.String, UnityEngine.AnimationClip, System.Int32, System.Boolean, System.String>)act)(animaName, clip, nId, bFirstTime, path);
            });
        });

        // The scene name string is the only argument forwarded.
        appdomain.DelegateManager.RegisterDelegateConvertor<SceneLoadTask.OnSceneLoad>((act) =>
        {
            return new SceneLoadTask.OnSceneLoad((sceneName) =>
            {
                ((Action<System.String>)act)(sceneName);
            });
        });

        appdomain.DelegateManager.RegisterDelegateConvertor<UILoadTask.OnLoadUIItemDelegate>((act) =>
        {
            return new UILoadTask.OnLoadUIItemDelegate((resItem, param1) =>
            {
                ((Action<UnityEngine.GameObject, System.Object>)act)(resItem, param1);
            });
        });

        // OnDragNotification is parameterless and void, wrapped over plain Action.
        appdomain.DelegateManager.RegisterDelegateConvertor<UIScrollView.OnDragNotification>((act) =>
        {
            return new UIScrollView.OnDragNotification(() =>
            {
                ((Action)act)();
            });
        });

        appdomain.DelegateManager.RegisterDelegateConvertor<UILoadTask.OnLoadUIItemDelegate>((act) =>
        {
            return new UILoadTask.OnLoadUIItemDelegate((resItem, param1) =>
            {
                ((Action<UnityEngine.GameObject, System.Object>)act)(resItem, param1);
            });
        });

        appdomain.DelegateManager.RegisterDelegateConvertor<UILoadTask.OnLoadUIItemDelegate>((act) =>
        {
            return new UILoadTask.OnLoadUIItemDelegate((resItem, param1) =>
            {
                ((Action<UnityEngine.GameObject, System.Object>)act)(resItem, param1);
            });
        });

        // The float and the bool keep their order as arg1 and arg2.
        appdomain.DelegateManager.RegisterDelegateConvertor<GfxMyEventHandler<System.Single, System.Boolean>>((act) =>
        {
            return new GfxMyEventHandler<System.Single, System.Boolean>((arg1, arg2) =>
            {
                ((Action<System.Single, System.Boolean>)act)(arg1, arg2);
            });
        });

        // BoolDelegate pairs the GameObject with a bool state, both forwarded as
        // Action<GameObject, bool>.
        appdomain.DelegateManager.RegisterDelegateConvertor<UIEventListener.BoolDelegate>((act) =>
        {
            return new UIEventListener.BoolDelegate((go, state) =>
            {
                ((Action<UnityEngine.GameObject, System.Boolean>)act)(go, state);
            });
        });

        appdomain.DelegateManager.RegisterDelegateConvertor<UITweener.TweenCallback>((act) =>
        {
            return new UITweener.TweenCallback((obj) =>
            {
                ((Action<System.Object>)act)(obj);
            });
        });

        // delta is a Vector2 passed by value alongside the GameObject.
        appdomain.DelegateManager.RegisterDelegateConvertor<UIEventListener.VectorDelegate>((act) =>
        {
            return new UIEventListener.VectorDelegate((go, delta) =>
            {
                ((Action<UnityEngine.GameObject, UnityEngine.Vector2>)act)(go, delta);
            });
        });

        appdomain.DelegateManager.RegisterDelegateConvertor<GfxMyEventHandler<UnityEngine.GameObject>>((act) =>
        {
            return new GfxMyEventHandler<UnityEngine.GameObject>((arg) =>
            {
                ((Action<UnityEngine.GameObject>)act)(arg);
            });
        });

        // Comparison<int> lets host code such as List<int>.Sort use an interpreted comparer. For x
        // = 3 and y = 5, an ascending comparer returns a negative value, and this wrapper passes
        // it back unchanged.
        appdomain.DelegateManager.RegisterDelegateConvertor<System.Comparison<System.Int32>>((act) =>
        {
            return new System.Comparison<System.Int32>((x, y) =>
            {
                return ((Func<System.Int32, System.Int32, System.Int32>)act)(x, y);
            });
        });

        // Predicate<int> returns the interpreted bool for each int tested.
        appdomain.DelegateManager.RegisterDelegateConvertor<System.Predicate<System.Int32>>((act) =>
        {
            return new System.Predicate<System.Int32>((obj) =>
            {
                return ((Func<System.Int32, System.Boolean>)act)(obj);
            });
        });

        // The UIPanel whose clipping moved is passed as the single Action argument.
        appdomain.DelegateManager.RegisterDelegateConvertor<UIPanel.OnClippingMoved>((act) =>
        {
            return new UIPanel.OnClippingMoved((panel) =>
            {
                ((Action<UIPanel>)act)(panel);
            });
        });

        appdomain.DelegateManager.RegisterDelegateConvertor<SpringPanel.OnFinished>((act) =>
        {
            return new SpringPanel.OnFinished(() =>
            {
                ((Action)act)();
            });
        });

        // UnityAction is the parameterless type that UnityEvent.AddListener takes, so this lets
        // interpreted methods be attached to such events.
        appdomain.DelegateManager.RegisterDelegateConvertor<UnityEngine.Events.UnityAction>((act) =>
        {
            return new UnityEngine.Events.UnityAction(() =>
            {
                ((Action)act)();
            });
        });

        // obj and index go to Action<GameObject, int> in that order.
        appdomain.DelegateManager.RegisterDelegateConvertor<UIWrapContentHelper.UIWrapContentRenderDelegate>((act) =>
        {
            return new UIWrapContentHelper.UIWrapContentRenderDelegate((obj, index) =>
            {
                ((Action<UnityEngine.GameObject, System.Int32>)act)(obj, index);
            });
        });

        appdomain.DelegateManager.RegisterDelegateConvertor<UICenterOnChild.OnCenterCallback>((act) =>
        {
            return new UICenterOnChild.OnCenterCallback((centeredObject) =>
            {
                ((Action<UnityEngine.GameObject>)act)(centeredObject);
            });
        });

        // The effect GameObject and the object param are forwarded as Action<GameObject, object>.
        appdomain.DelegateManager.RegisterDelegateConvertor<EffectLoadTask.PlayEffectDelegate>((act) =>
        {
            return new EffectLoadTask.PlayEffectDelegate((effectObj, param) =>
            {
                ((Action<UnityEngine.GameObject, System.Object>)act)(effectObj, param);
            });
        });

        // The Func<GameObject, GameObject, int> this cast needs is registered in
        // FunctionDelegateGen.Reg.
        appdomain.DelegateManager.RegisterDelegateConvertor<System.Comparison<UnityEngine.GameObject>>((act) =>
        {
            return new System.Comparison<UnityEngine.GameObject>((x, y) =>
            {
                return ((Func<UnityEngine.GameObject, UnityEngine.GameObject, System.Int32>)act)(x, y);
            });
        });

        // CanShowRedPoint takes no arguments but returns bool, so act is cast to Func<bool> and
        // its result is returned.
        appdomain.DelegateManager.RegisterDelegateConvertor<UIPageControl.CanShowRedPoint>((act) =>
        {
            return new UIPageControl.CanShowRedPoint(() =>
            {
                return ((Func<System.Boolean>)act)();
            });
        });

        // Same comparison wrapping as the GameObject case above, applied to Transform.
        appdomain.DelegateManager.RegisterDelegateConvertor<System.Comparison<UnityEngine.Transform>>((act) =>
        {
            return new System.Comparison<UnityEngine.Transform>((x, y) =>
            {
                return ((Func<UnityEngine.Transform, UnityEngine.Transform, System.Int32>)act)(x, y);
            });
        });

        // UIDragScrollView.Callback<T> returns a bool for a T argument; each closed form (bool,
        // Vector2, float) is registered separately and wraps a Func<T, bool>.
        appdomain.DelegateManager.RegisterDelegateConvertor<UIDragScrollView.Callback<System.Boolean>>((act) =>
        {
            return new UIDragScrollView.Callback<System.Boolean>((param) =>
            {
                return ((Func<System.Boolean, System.Boolean>)act)(param);
            });
        });

        appdomain.DelegateManager.RegisterDelegateConvertor<UIDragScrollView.Callback<UnityEngine.Vector2>>((act) =>
        {
            return new UIDragScrollView.Callback<UnityEngine.Vector2>((param) =>
            {
                return ((Func<UnityEngine.Vector2, System.Boolean>)act)(param);
            });
        });

        appdomain.DelegateManager.RegisterDelegateConvertor<UIDragScrollView.Callback<System.Single>>((act) =>
        {
            return new UIDragScrollView.Callback<System.Single>((param) =>
            {
                return ((Func<System.Single, System.Boolean>)act)(param);
            });
        });

        // Application.LogCallback supplies the message, the stack trace and the LogType, the
        // handler shape used by Application.logMessageReceived.
        appdomain.DelegateManager.RegisterDelegateConvertor<UnityEngine.Application.LogCallback>((act) =>
        {
            return new UnityEngine.Application.LogCallback((condition, stackTrace, type) =>
            {
                ((Action<System.String, System.String, UnityEngine.LogType>)act)(condition, stackTrace, type);
            });
        });

        // Parameterless and void, so act is invoked as plain Action.
        appdomain.DelegateManager.RegisterDelegateConvertor<TexutrueLoadTask.OnTexutrueLoad>((act) =>
        {
            return new TexutrueLoadTask.OnTexutrueLoad(() =>
            {
                ((Action)act)();
            });
        });

        // Returns the interpreted Func<bool> result directly.
        appdomain.DelegateManager.RegisterDelegateConvertor<UIAnchor.CheckExternScreenNotLimit>((act) =>
        {
            return new UIAnchor.CheckExternScreenNotLimit(() =>
            {
                return ((Func<System.Boolean>)act)();
            });
        });

        // rawBytes and pngBytes are passed as the same array references, with the Texture2D
        // following as the third argument.
        appdomain.DelegateManager.RegisterDelegateConvertor<TakePhotoEventListener.TakePhotoFinishDelegate>((act) =>
        {
            return new TakePhotoEventListener.TakePhotoFinishDelegate((rawBytes, pngBytes, vPngTexture) =>
            {
                ((Action<System.Byte[], System.Byte[], UnityEngine.Texture2D>)act)(rawBytes, pngBytes, vPngTexture);
            });
        });

        // Another parameterless bool-returning delegate backed by Func<bool>.
        appdomain.DelegateManager.RegisterDelegateConvertor<WellFired.TheInheritMovState>((act) =>
        {
            return new WellFired.TheInheritMovState(() =>
            {
                return ((Func<System.Boolean>)act)();
            });
        });

        // wrapIndex and realIndex are both ints, so the cast cannot tell them apart; only their
        // position decides which interpreted parameter receives which.
        appdomain.DelegateManager.RegisterDelegateConvertor<UIWrapContent.OnInitializeItem>((act) =>
        {
            return new UIWrapContent.OnInitializeItem((go, wrapIndex, realIndex) =>
            {
                ((Action<UnityEngine.GameObject, System.Int32, System.Int32>)act)(go, wrapIndex, realIndex);
            });
        });

        // SoulPowerDelegate is parameterless and void, wrapped over plain Action.
        appdomain.DelegateManager.RegisterDelegateConvertor<SoulPowerMoveControl.SoulPowerDelegate>((act) =>
        {
            return new SoulPowerMoveControl.SoulPowerDelegate(() =>
            {
                ((Action)act)();
            });
        });

        // The convertor builds a fresh wrapper on each conversion; nothing is cached between
        // calls.
        appdomain.DelegateManager.RegisterDelegateConvertor<SoulPowerMoveControl.SoulPowerDelegate>((act) =>
        {
            return new SoulPowerMoveControl.SoulPowerDelegate(() =>
            {
                ((Action)act)();
            });
        });
    }
}
