// Stand-in for the company server's WCF service host: serves the project's own MobileWebService contract
// (Begin/End pairs, AsyncPattern=true) through SoapCore, each operation done by the method of the same name in Operations.
using System;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using SoapCore.Extensibility;
using SoapCore.ServiceModel;

namespace MobileWebServiceStandIn
{
    /// <summary>The service object behind the contract: BeginX runs Operations.X, EndX hands back its result</summary>
    public class ServiceProxy : DispatchProxy
    {
        public Operations Handlers;
        static readonly object Lock = new object();

        protected override object Invoke(MethodInfo method, object[] args)
        {
            if (method.Name.StartsWith("End"))
            {
                return ((Task<object>)args[0]).Result;
            }
            string name = method.Name.Substring("Begin".Length);
            MethodInfo handler = typeof(Operations).GetMethod(name);
            if (handler == null)
            {
                throw new NotImplementedException(name + " is not called by the client");
            }
            var parameters = new object[args.Length - 2]; // less the callback and the async state
            Array.Copy(args, parameters, parameters.Length);
            lock (Lock)
            {
                return Task.FromResult(Call(handler, Handlers, parameters));
            }
        }

        public static object Call(MethodInfo method, object target, object[] args)
        {
            try
            {
                return method.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }
    }

    /// <summary>SoapCore calls an operation's Begin method; this completes it with the matching End method</summary>
    public class ApmInvoker : IOperationInvoker
    {
        public Task<object> InvokeAsync(MethodInfo methodInfo, object serviceInstance, object[] arguments)
        {
            object asyncResult = ServiceProxy.Call(methodInfo, serviceInstance, arguments);
            MethodInfo end = methodInfo.DeclaringType.GetMethod("End" + methodInfo.Name.Substring("Begin".Length));
            return Task.FromResult(ServiceProxy.Call(end, serviceInstance, new[] { asyncResult }));
        }
    }

    /// <summary>Makes SoapCore write an operation's reply as its End method's result, not as the IAsyncResult</summary>
    public class ApmTuner : IServiceOperationTuner
    {
        static readonly FieldInfo ReturnType = typeof(OperationDescription).GetField("<ReturnType>k__BackingField", BindingFlags.Instance | BindingFlags.NonPublic);

        public void Tune(HttpContext httpContext, object serviceInstance, OperationDescription operation)
        {
            MethodInfo end = operation.Contract.ContractType.GetMethod("End" + operation.DispatchMethod.Name.Substring("Begin".Length));
            ReturnType.SetValue(operation, end.ReturnType);
        }
    }
}
