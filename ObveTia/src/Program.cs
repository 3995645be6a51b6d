/*
 * Starts the out-of-process COM server. It registers a desktop logger first so later messages have
 * a target, logs the assembly name, then runs the server for Manager with its class factory,
 * logging any exception instead of letting it escape.
 */
using System;
using SyreVan.ComponentModel;
using SyreVan.Services;
using SyreVan.Logging;
using System.Reflection;

namespace ObveTia
{
    class Program
    {
        static void Main(string[] args)
		{
            ServiceContainer.GlobalInstance.AddService<ILogger>(new DesktopLogger());
            SyreVan.Logger.Instance.Info(Assembly.GetExecutingAssembly().FullName);
            try {
                OutOfProcessServer.Run(new Guid(Manager.ClassId), new ClassFactory<Manager, _Manager>());
            }
            catch (Exception ex)
            {
                SyreVan.Logger.Instance.Error(ex.ToString());
            }
		}
    }
}
