using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Google.Protobuf;
using ILRuntime.Runtime.Intepreter;
using UnityEngine;
using Xunit;
using AppDomain = ILRuntime.Runtime.Enviorment.AppDomain;

public class ProgramTests
{
    private static AppDomain NewDomain()
    {
        AppDomain appDomain = new AppDomain();
        ILHelper.InitILRunTime(appDomain);
        return appDomain;
    }

    private static Adapt_IMessage.Adaptor Wrap(AppDomain appDomain, HotScore score)
    {
        // The cast holds only while the adaptor registered for IMessage returns
        // Adapt_IMessage.Adaptor; without that registration the dictionary lookup throws
        // KeyNotFoundException.
        return (Adapt_IMessage.Adaptor)appDomain.CrossBindingAdaptors[typeof(IMessage)].CreateCLRInstance(appDomain, new ILTypeInstance(score));
    }

    [Fact]
    public void FxStartReceivesTheEngineUpdateMessage()
    {
        GameObject fx = new GameObject("Fx");
        fx.AddComponent<FxStart>();

        // SendMessage throws when no component, or any of its base classes, declares a
        // parameterless Update, so no exception means FxStart receives the message.
        Assert.Null(Record.Exception(() => fx.SendMessage("Update")));
    }

    [Fact]
    public void EachConvertorTurnsAnInterpretedCallbackIntoItsHostDelegate()
    {
        AppDomain appDomain = NewDomain();
        ILRuntime.Runtime.Enviorment.DelegateManager manager = appDomain.DelegateManager;
        List<object> seen = new List<object>();

        ILTypeInstance first = new ILTypeInstance(new HotScore());
        ILTypeInstance second = new ILTypeInstance(new HotScore());
        List<ILTypeInstance> instances = new List<ILTypeInstance> { first, second };
        // Puts second first: for x first and y second it returns 1 - 0 = 1, so first sorts after
        // second.
        Func<ILTypeInstance, ILTypeInstance, int> secondFirst = (x, y) => (y == second ? 1 : 0) - (x == second ? 1 : 0);
        instances.Sort(manager.ConvertToDelegate<Comparison<ILTypeInstance>>(secondFirst));
        Assert.Same(second, instances[0]);

        Action<IAsyncResult> done = ar => seen.Add(ar);
        // Task implements IAsyncResult, so the completed task can serve as the callback's
        // argument.
        manager.ConvertToDelegate<AsyncCallback>(done)(Task.CompletedTask);
        Assert.Same(Task.CompletedTask, seen[0]);

        List<int> numbers = new List<int> { 3, 1, 2 };
        Func<int, int, int> descending = (x, y) => y - x;
        numbers.Sort(manager.ConvertToDelegate<Comparison<int>>(descending));
        Assert.Equal(new[] { 3, 2, 1 }, numbers);

        Spine.TrackEntry entry = new Spine.TrackEntry();
        Action<Spine.TrackEntry> complete = e => seen.Add(e);
        manager.ConvertToDelegate<Spine.AnimationState.TrackEntryDelegate>(complete)(entry);
        Assert.Same(entry, seen[1]);

        Action<int> selected = i => seen.Add(i);
        manager.ConvertToDelegate<UnityEngine.Events.UnityAction<int>>(selected)(4);
        Assert.Equal(4, seen[2]);

        HotScore low = new HotScore { Value = 1 };
        HotScore high = new HotScore { Value = 300 };
        List<Adapt_IMessage.Adaptor> messages = new List<Adapt_IMessage.Adaptor> { Wrap(appDomain, low), Wrap(appDomain, high) };
        // Sorts by encoded size, largest first: Value 1 takes one tag byte plus one varint byte, 2
        // in all, while 300 needs a two-byte varint, 3 in all.
        Func<Adapt_IMessage.Adaptor, Adapt_IMessage.Adaptor, int> bySize = (x, y) => y.CalculateSize() - x.CalculateSize();
        messages.Sort(manager.ConvertToDelegate<Comparison<Adapt_IMessage.Adaptor>>(bySize));
        Assert.Equal(3, messages[0].CalculateSize());

        Func<string, int, char, char> digitsOnly = (text, index, added) => char.IsDigit(added) ? added : '\0';
        UnityEngine.UI.InputField.OnValidateInput validate = manager.ConvertToDelegate<UnityEngine.UI.InputField.OnValidateInput>(digitsOnly);
        Assert.Equal('7', validate("12", 2, '7'));
        Assert.Equal('\0', validate("12", 2, 'x'));

        Action<Vector2> scrolled = v => seen.Add(v.y);
        manager.ConvertToDelegate<UnityEngine.Events.UnityAction<Vector2>>(scrolled)(new Vector2(0f, 0.5f));
        Assert.Equal(0.5f, seen[3]);

        Func<Adapt_IMessage.Adaptor, bool> empty = m => m.CalculateSize() == 0;
        Predicate<Adapt_IMessage.Adaptor> isEmpty = manager.ConvertToDelegate<Predicate<Adapt_IMessage.Adaptor>>(empty);
        Assert.False(isEmpty(messages[0]));
        // A zero Value makes WriteTo write nothing, so a fresh HotScore has size 0.
        Assert.True(isEmpty(Wrap(appDomain, new HotScore())));
    }

    [Fact]
    public void AnInterpretedMessageWritesAndReadsItsProtobufBytes()
    {
        AppDomain appDomain = NewDomain();
        HotScore read = new HotScore();

        byte[] bytes = Wrap(appDomain, new HotScore { Value = 150 }).ToByteArray();
        Wrap(appDomain, read).MergeFrom(bytes);

        // Tag 8 is field 1 as a varint; 150 encodes as 0x96 0x01, seven bits per byte, low group
        // first with the continuation bit set.
        Assert.Equal(new byte[] { 0x08, 0x96, 0x01 }, bytes);
        Assert.Equal(150, read.Value);
    }
}
