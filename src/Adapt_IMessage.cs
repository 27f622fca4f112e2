using System;
using Google.Protobuf;
using Google.Protobuf.Reflection;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using AppDomain = ILRuntime.Runtime.Enviorment.AppDomain;
/// <summary>
/// Cross-binding adaptor that lets interpreted classes implement the Protobuf IMessage interface.
/// </summary>
public class Adapt_IMessage : CrossBindingAdaptor
{
    public override Type BaseCLRType
    {
        get { return typeof(IMessage); }
    }

    public override object CreateCLRInstance(AppDomain appdomain, ILTypeInstance instance)
    {
        return new Adaptor(appdomain, instance);
    }

    /// <summary>
    /// The host-side IMessage of an interpreted message: each member calls the interpreted
    /// instance's method of the same name.
    /// </summary>
    public class Adaptor : IMessage
    {
        private AppDomain appdomain;
        private ILTypeInstance instance;

        public Adaptor(AppDomain appdomain, ILTypeInstance instance)
        {
            this.appdomain = appdomain;
            this.instance = instance;
        }

        public MessageDescriptor Descriptor
        {
            get { return (MessageDescriptor)Invoke("get_Descriptor"); }
        }

        public void MergeFrom(CodedInputStream input)
        {
            Invoke("MergeFrom", input);
        }

        public void WriteTo(CodedOutputStream output)
        {
            Invoke("WriteTo", output);
        }

        public int CalculateSize()
        {
            return (int)Invoke("CalculateSize");
        }

        private object Invoke(string name, params object[] args)
        {
            return appdomain.Invoke(instance.Type.GetMethod(name, args.Length), instance, args);
        }
    }
}
