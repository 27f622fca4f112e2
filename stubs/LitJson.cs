// Stand-in for the LitJson build that ships with ILRuntime. The stand-in domain runs no IL, so
// there is no generic mapper call to redirect and the registration registers nothing.
using AppDomain = ILRuntime.Runtime.Enviorment.AppDomain;

namespace LitJson
{
    public class JsonMapper
    {
        public static void RegisterILRuntimeCLRRedirection(AppDomain appdomain)
        {
        }
    }
}
