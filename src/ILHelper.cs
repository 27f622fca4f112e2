/*
 * Prepares an ILRuntime AppDomain so interpreted script code can call into and be called from host
 * code. InitILRunTime is the single entry point. It first registers a cross-binding adaptor for
 * IMessage, then delegate convertors, then the Action and Func signatures interpreted code may
 * turn into host delegates. It then hands the domain to generated CLR bindings and LitJson
 * redirection. Each convertor casts to an Action or Func signature that is also registered here,
 * so adding a convertor needs its matching registration.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using Framework.UI;
using Spine;
using AppDomain = ILRuntime.Runtime.Enviorment.AppDomain;
public class ILHelper
{
    /// <summary>
    /// Must run once on a domain before any script that uses these delegates, adaptors or bindings
    /// executes, since each registration below only adds entries to that domain's tables.
    /// </summary>
    public static void InitILRunTime(AppDomain appDomain)
    {
        // Registers the IMessage adaptor, whose Adaptor type appears in many delegate signatures
        // below.
        BindingAdaptor(appDomain);
        // Convertors map the registered Action and Func wrappers onto the specific host delegate
        // types APIs expect, such as Comparison or UnityAction.
        InitMethodConvertor(appDomain);
        // RegisterMethodDelegate covers void-returning signatures (Action), and
        // RegisterFunctionDelegate covers value-returning ones (Func). With Func, the last type
        // argument is the return type.
        appDomain.DelegateManager.RegisterFunctionDelegate<global::Adapt_IMessage.Adaptor>();
        appDomain.DelegateManager.RegisterMethodDelegate<global::Adapt_IMessage.Adaptor>();
        appDomain.DelegateManager.RegisterMethodDelegate<global::System.IAsyncResult>();
        appDomain.DelegateManager.RegisterMethodDelegate<global::Google.Protobuf.IMessage>();
        appDomain.DelegateManager.RegisterMethodDelegate<global::LocationText>();
        // Two script instances in, an int out; this is the Func the Comparison<ILTypeInstance>
        // convertor casts to when sorting lists of script objects.
        appDomain.DelegateManager.RegisterFunctionDelegate<ILRuntime.Runtime.Intepreter.ILTypeInstance, ILRuntime.Runtime.Intepreter.ILTypeInstance, System.Int32>();
        appDomain.DelegateManager.RegisterMethodDelegate<global::System.Collections.Generic.List<System.Int32>>();
        appDomain.DelegateManager.RegisterFunctionDelegate<System.Int32, System.Boolean, global::UnityEngine.RectTransform>();
        appDomain.DelegateManager.RegisterMethodDelegate<System.Int32>();
        appDomain.DelegateManager.RegisterMethodDelegate<global::System.Boolean>();
        appDomain.DelegateManager.RegisterMethodDelegate<global::UnityEngine.Vector2>();
        // Backs the Comparison<int> convertor.
        appDomain.DelegateManager.RegisterFunctionDelegate<System.Int32, System.Int32, System.Int32>();
        appDomain.DelegateManager.RegisterMethodDelegate<global::System.Collections.Generic.List<global::Adapt_IMessage.Adaptor>>();
        appDomain.DelegateManager.RegisterMethodDelegate<global::Spine.TrackEntry>();
        appDomain.DelegateManager.RegisterFunctionDelegate<global::Adapt_IMessage.Adaptor, global::Adapt_IMessage.Adaptor, System.Int32>();
        appDomain.DelegateManager.RegisterMethodDelegate<global::UnityEngine.GameObject>();
        appDomain.DelegateManager.RegisterMethodDelegate<global::System.Int32, global::System.Collections.Generic.List<System.Int32>, global::System.Boolean>();
        appDomain.DelegateManager.RegisterMethodDelegate<global::System.Int32, global::System.Boolean>();
        appDomain.DelegateManager.RegisterMethodDelegate<System.String>();
        // Text, index and added character in, returned character out; this is the Func the
        // InputField validation convertor casts to.
        appDomain.DelegateManager.RegisterFunctionDelegate<global::System.String, System.Int32, System.Char, System.Char>();
        appDomain.DelegateManager.RegisterMethodDelegate<System.Int32, System.Int32, global::System.Collections.Generic.IList<global::Adapt_IMessage.Adaptor>>();
        appDomain.DelegateManager.RegisterMethodDelegate<global::System.Collections.Generic.IList<global::Adapt_IMessage.Adaptor>>();
        appDomain.DelegateManager.RegisterMethodDelegate<ILRuntime.Runtime.Intepreter.ILTypeInstance>();
        appDomain.DelegateManager.RegisterMethodDelegate<System.Int32, System.Int32, global::System.Collections.Generic.List<global::Adapt_IMessage.Adaptor>>();
        appDomain.DelegateManager.RegisterMethodDelegate<global::System.Collections.Generic.List<ILRuntime.Runtime.Intepreter.ILTypeInstance>>();
        appDomain.DelegateManager.RegisterMethodDelegate<System.Int32, System.Int32, System.Boolean>();
        appDomain.DelegateManager.RegisterMethodDelegate<System.Int32, System.Int32>();
        appDomain.DelegateManager.RegisterMethodDelegate<global::System.Collections.Generic.IList<System.Int32>, global::System.Collections.Generic.List<global::Adapt_IMessage.Adaptor>>();
        // Three-argument Action for drag callbacks that take the event kind, pointer data and the
        // helper raising it.
        appDomain.DelegateManager.RegisterMethodDelegate<global::DragEventType, global::UnityEngine.EventSystems.PointerEventData, global::DragHelper>();
        appDomain.DelegateManager.RegisterMethodDelegate<global::System.Collections.Generic.List<global::Adapt_IMessage.Adaptor>, System.Int32, System.Int32>();
        appDomain.DelegateManager.RegisterFunctionDelegate<global::Adapt_IMessage.Adaptor, System.Boolean>();
        appDomain.DelegateManager.RegisterMethodDelegate<System.Boolean, System.String>();
        appDomain.DelegateManager.RegisterMethodDelegate<RAssetBundle>();

        // Generated bindings are initialized after all delegate registrations, so they start from
        // a domain that already knows these signatures.
        ILRuntime.Runtime.Generated.CLRBindings.Initialize(appDomain);
        // Lets LitJson work with objects whose types come from the interpreted domain.
        LitJson.JsonMapper.RegisterILRuntimeCLRRedirection(appDomain);
    }
    private static void BindingAdaptor(AppDomain appDomain)
    {
        // Lets script classes implement or derive from IMessage so host code can handle them
        // through Adapt_IMessage.Adaptor.
        appDomain.RegisterCrossBindingAdaptor(new global::Adapt_IMessage());
    }
    private static void InitMethodConvertor(AppDomain appDomain)
    {
        // The act parameter arrives as the registered Func wrapper. The lambda casts it back and
        // forwards both arguments, so List.Sort on script objects receives a real Comparison.
        appDomain.DelegateManager.RegisterDelegateConvertor<System.Comparison<ILRuntime.Runtime.Intepreter.ILTypeInstance>>(act => new System.Comparison<ILRuntime.Runtime.Intepreter.ILTypeInstance>((x, y) => ((Func<ILRuntime.Runtime.Intepreter.ILTypeInstance, ILRuntime.Runtime.Intepreter.ILTypeInstance, int>)act)(x, y)));
        // Wraps the Action<IAsyncResult> registered above, so async begin calls accept script
        // callbacks.
        appDomain.DelegateManager.RegisterDelegateConvertor<System.AsyncCallback>(act => new System.AsyncCallback(ar =>
        { ((Action<System.IAsyncResult>)act)(ar); }));
        appDomain.DelegateManager.RegisterDelegateConvertor<System.Comparison<System.Int32>>(act => new System.Comparison<System.Int32>((x, y) => ((Func<int, int, int>)act)(x, y)));
        // Spine animation events need TrackEntryDelegate. The body forwards the entry to the
        // Action<TrackEntry> wrapper.
        appDomain.DelegateManager.RegisterDelegateConvertor<Spine.AnimationState.TrackEntryDelegate>(act => new Spine.AnimationState.TrackEntryDelegate(trackEntry =>
        { ((Action<Spine.TrackEntry>)act)(trackEntry); }));
        appDomain.DelegateManager.RegisterDelegateConvertor<UnityEngine.Events.UnityAction<System.Int32>>(act => new UnityEngine.Events.UnityAction<System.Int32>(arg0 =>
        { ((Action<System.Int32>)act)(arg0); }));
        appDomain.DelegateManager.RegisterDelegateConvertor<System.Comparison<global::Adapt_IMessage.Adaptor>>(act => new System.Comparison<global::Adapt_IMessage.Adaptor>((x, y) => ((Func<global::Adapt_IMessage.Adaptor, global::Adapt_IMessage.Adaptor, int>)act)(x, y)));
        // The wrapper's returned char is passed straight back, so a script can replace or reject
        // typed characters.
        appDomain.DelegateManager.RegisterDelegateConvertor<UnityEngine.UI.InputField.OnValidateInput>(act => new UnityEngine.UI.InputField.OnValidateInput((text, charIndex, addedChar) => ((Func<System.String, System.Int32, System.Char, System.Char>)act)(text, charIndex, addedChar)));
        appDomain.DelegateManager.RegisterDelegateConvertor<UnityEngine.Events.UnityAction<UnityEngine.Vector2>>(act => new UnityEngine.Events.UnityAction<UnityEngine.Vector2>(arg0 =>
        { ((Action<UnityEngine.Vector2>)act)(arg0); }));
        // The Func<Adaptor, bool> wrapper becomes a Predicate for List search methods such as Find
        // or RemoveAll over adapted messages.
        appDomain.DelegateManager.RegisterDelegateConvertor<System.Predicate<global::Adapt_IMessage.Adaptor>>(act => new System.Predicate<global::Adapt_IMessage.Adaptor>(obj => ((Func<global::Adapt_IMessage.Adaptor, System.Boolean>)act)(obj)));
    }
}
