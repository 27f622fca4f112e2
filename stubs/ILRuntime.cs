// Stand-in for the ILRuntime interpreter, which no package registry serves. It interprets no IL:
// an "interpreted" instance is a plain object whose methods it calls by reflection. It keeps the
// delegate signatures, delegate convertors and cross-binding adaptors that a domain registers, and
// converts a callback the way the interpreter does when interpreted code hands it to host code.
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.Runtime.Intepreter;

namespace ILRuntime.Runtime.Enviorment
{
    public class AppDomain
    {
        public DelegateManager DelegateManager = new DelegateManager();
        public Dictionary<Type, CrossBindingAdaptor> CrossBindingAdaptors = new Dictionary<Type, CrossBindingAdaptor>();

        public void RegisterCrossBindingAdaptor(CrossBindingAdaptor adaptor)
        {
            CrossBindingAdaptors[adaptor.BaseCLRType] = adaptor;
        }

        public object Invoke(IMethod m, object instance, params object[] p)
        {
            return m.Method.Invoke(((ILTypeInstance)instance).Instance, p);
        }
    }

    public class DelegateManager
    {
        private HashSet<Type> signatures = new HashSet<Type>();
        private Dictionary<Type, Func<Delegate, Delegate>> convertors = new Dictionary<Type, Func<Delegate, Delegate>>();

        public void RegisterMethodDelegate<T1>()
        {
            signatures.Add(typeof(Action<T1>));
        }

        public void RegisterMethodDelegate<T1, T2>()
        {
            signatures.Add(typeof(Action<T1, T2>));
        }

        public void RegisterMethodDelegate<T1, T2, T3>()
        {
            signatures.Add(typeof(Action<T1, T2, T3>));
        }

        public void RegisterFunctionDelegate<TResult>()
        {
            signatures.Add(typeof(Func<TResult>));
        }

        public void RegisterFunctionDelegate<T1, TResult>()
        {
            signatures.Add(typeof(Func<T1, TResult>));
        }

        public void RegisterFunctionDelegate<T1, T2, TResult>()
        {
            signatures.Add(typeof(Func<T1, T2, TResult>));
        }

        public void RegisterFunctionDelegate<T1, T2, T3, TResult>()
        {
            signatures.Add(typeof(Func<T1, T2, T3, TResult>));
        }

        public void RegisterDelegateConvertor<T>(Func<Delegate, Delegate> action)
        {
            convertors[typeof(T)] = action;
        }

        /// <summary>
        /// Turns the Action or Func that interpreted code made into the delegate type T that host
        /// code wants. Throws when the signature of act was never registered or T has no convertor.
        /// </summary>
        public T ConvertToDelegate<T>(Delegate act) where T : Delegate
        {
            Func<Delegate, Delegate> convertor;
            if (!signatures.Contains(act.GetType()))
            {
                throw new KeyNotFoundException("No delegate signature registered for " + act.GetType());
            }
            if (!convertors.TryGetValue(typeof(T), out convertor))
            {
                throw new KeyNotFoundException("No delegate convertor registered for " + typeof(T));
            }
            return (T)convertor(act);
        }
    }

    public abstract class CrossBindingAdaptor
    {
        public abstract Type BaseCLRType { get; }

        public abstract object CreateCLRInstance(AppDomain appdomain, ILTypeInstance instance);
    }
}

namespace ILRuntime.Runtime.Intepreter
{
    public class ILTypeInstance
    {
        internal object Instance;

        public ILTypeInstance(object instance)
        {
            Instance = instance;
            Type = new ILType(instance.GetType());
        }

        public ILType Type { get; private set; }
    }
}

namespace ILRuntime.CLR.TypeSystem
{
    public class ILType
    {
        private Type type;

        public ILType(Type type)
        {
            this.type = type;
        }

        /// <summary>
        /// The instance method named name that takes paramCount arguments, or null when there is none.
        /// </summary>
        public IMethod GetMethod(string name, int paramCount)
        {
            foreach (MethodInfo method in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (method.Name == name && method.GetParameters().Length == paramCount)
                {
                    return new IMethod(method);
                }
            }
            return null;
        }
    }
}

namespace ILRuntime.CLR.Method
{
    /// <summary>
    /// A method of an interpreted type. The interpreter has several kinds behind this interface;
    /// here there is one, a method found by reflection.
    /// </summary>
    public class IMethod
    {
        internal MethodInfo Method;

        public IMethod(MethodInfo method)
        {
            Method = method;
        }
    }
}
