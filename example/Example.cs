using System;
using System.Collections.Generic;
using Google.Protobuf;
using ILRuntime.Runtime.Intepreter;
using UnityEngine;
using AppDomain = ILRuntime.Runtime.Enviorment.AppDomain;

/// <summary>
/// Plays the engine, the game's boot and the hot-update code: runs an FxStart for three frames,
/// sets up an interpreter domain, sorts the arguments with an interpreted comparison and round-trips
/// the first one through an interpreted protobuf message.
/// </summary>
public class Example
{
    public static int Main(string[] args)
    {
        if (args.Length == 0)
        {
            Console.WriteLine("usage: Example <int> [<int> ...]");
            return 1;
        }

        GameObject fx = new GameObject("Fx");
        fx.AddComponent<FxStart>();
        for (int frame = 1; frame <= 3; frame++)
        {
            fx.SendMessage("Update");
            Console.WriteLine("frame " + frame + ": Update sent to FxStart on " + fx.name);
        }

        AppDomain appDomain = new AppDomain();
        ILHelper.InitILRunTime(appDomain);

        List<int> numbers = new List<int>();
        foreach (string arg in args)
        {
            numbers.Add(int.Parse(arg));
        }
        Func<int, int, int> compare = (x, y) => x.CompareTo(y);
        numbers.Sort(appDomain.DelegateManager.ConvertToDelegate<Comparison<int>>(compare));
        Console.WriteLine("sorted: " + string.Join(" ", numbers));

        ILRuntime.Runtime.Enviorment.CrossBindingAdaptor adaptor = appDomain.CrossBindingAdaptors[typeof(IMessage)];
        IMessage score = (IMessage)adaptor.CreateCLRInstance(appDomain, new ILTypeInstance(new HotScore { Value = int.Parse(args[0]) }));
        byte[] bytes = score.ToByteArray();
        Console.WriteLine("HotScore(" + args[0] + ") bytes: " + BitConverter.ToString(bytes));
        HotScore read = new HotScore();
        IMessage copy = (IMessage)adaptor.CreateCLRInstance(appDomain, new ILTypeInstance(read));
        copy.MergeFrom(bytes);
        Console.WriteLine("read back: " + read.Value);
        return 0;
    }
}
