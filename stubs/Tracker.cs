// Stand-in for the time tracker that hosts the plug-in: only the types the plug-in uses, and a
// Main that does the host's part of loading it. Not the tracker itself.
using System;
using System.IO;
using System.Reflection;
using Finkit.ManicTime.Shared.Plugins;
using ManicTime;
using ManicTime.Client.Tracker.EventTracking.Publishers.ApplicationTracking;
using Microsoft.Extensions.DependencyInjection;

var assembly = Assembly.LoadFrom(Path.GetFullPath(args[0]));
foreach (var type in assembly.GetTypes())
{
    var services = new ServiceCollection();
    if (type.GetCustomAttribute<PluginAttribute>() != null)
        Activator.CreateInstance(type, new ServiceRegistry(services));
    else if (typeof(IServiceConfigurator).IsAssignableFrom(type))
        ((IServiceConfigurator)Activator.CreateInstance(type)).ConfigureServices(services);
    else
        continue;
    foreach (var retriever in services.BuildServiceProvider().GetServices<IDocumentRetreiver>())
        Console.WriteLine($"{type.Name}: {retriever.GetDocument()?.ToString() ?? "no document"}");
}

namespace Finkit.ManicTime.Shared.Plugins
{
    [AttributeUsage(AttributeTargets.Class)]
    public class PluginAttribute : Attribute
    {
    }

    public interface IServiceRegistry
    {
        void RegisterInstance<T>(T instance);
    }

    public class ServiceRegistry(IServiceCollection services) : IServiceRegistry
    {
        public void RegisterInstance<T>(T instance) => services.AddSingleton(typeof(T), instance);
    }
}

namespace ManicTime
{
    public interface IServiceConfigurator
    {
        void ConfigureServices(IServiceCollection services);
    }
}

namespace ManicTime.Client.Tracker.EventTracking.Publishers.ApplicationTracking
{
    public interface IDocumentRetreiver
    {
        // Null when no document is open.
        DocumentInfo GetDocument();
    }

    public record DocumentInfo(string Name, string Path);
}
