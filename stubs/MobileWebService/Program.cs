// Stand-in for the company's MobileWebService server: HTTPS on 127.0.0.1 with HTTP Basic authentication, as the
// client's BasicHttpBinding (Transport security, Basic credentials) and Core.SL.WebServiceConnection send it.
using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using SoapCore;
using SoapCore.Extensibility;

namespace MobileWebServiceStandIn
{
    public static class Program
    {
        public const string Path = "/MobileWebService.svc";

        public static void Main(string[] args)
        {
            Build(args).Run();
        }

        /// <summary>
        /// Settings (command line --name value): seed (seed file, loaded into an empty store), data (folder of the store
        /// and its files), urls, user and password (the Basic credentials expected), cert and certkey (PEM files).
        /// </summary>
        public static WebApplication Build(string[] args)
        {
            WebApplicationBuilder builder = WebApplication.CreateBuilder(args);
            IConfiguration settings = builder.Configuration;
            string data = System.IO.Path.GetFullPath(settings["data"] ?? "mws-data");
            string certDir = typeof(Program).Assembly.GetCustomAttribute<AssemblyMetadataAttribute>()?.Value;
            string cert = settings["cert"] ?? System.IO.Path.Combine(certDir, "localhost.pem");
            string certKey = settings["certkey"] ?? System.IO.Path.Combine(certDir, "localhost-key.pem");
            string basic = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes((settings["user"] ?? "wcfUser") + ":" + (settings["password"] ?? "<PASSWORD>")));

            Directory.CreateDirectory(data);
            var store = new Store(System.IO.Path.Combine(data, "server.db"));
            if (store.IsEmpty && settings["seed"] != null)
            {
                store.Seed(settings["seed"]);
            }
            MobileWebService service = DispatchProxy.Create<MobileWebService, ServiceProxy>();
            ((ServiceProxy)(object)service).Handlers = new Operations(store, data);

            builder.WebHost.ConfigureKestrel(kestrel =>
            {
                kestrel.Limits.MaxRequestBodySize = 500 * 1024 * 1024;
                kestrel.ConfigureHttpsDefaults(https => https.ServerCertificate = X509Certificate2.CreateFromPemFile(cert, certKey));
            });
            builder.Services.AddSoapCore();
            builder.Services.AddSingleton<MobileWebService>(service);
            builder.Services.AddSingleton<IOperationInvoker, ApmInvoker>();
            builder.Services.AddSoapServiceOperationTuner(new ApmTuner());

            WebApplication app = builder.Build();
            app.Use(async (context, next) =>
            {
                if (context.Request.Headers.Authorization != basic)
                {
                    context.Response.StatusCode = StatusCodes.Status401Unauthorized;
                    context.Response.Headers.WWWAuthenticate = "Basic realm=\"MobileWebService\"";
                    return;
                }
                await next();
            });
            ((IApplicationBuilder)app).UseSoapEndpoint<MobileWebService>(Path,
                new SoapEncoderOptions { ReaderQuotas = XmlDictionaryReaderQuotas.Max }, SoapSerializer.DataContractSerializer);
            return app;
        }
    }
}
