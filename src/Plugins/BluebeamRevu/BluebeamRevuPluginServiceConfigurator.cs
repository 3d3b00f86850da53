using ManicTime;
using ManicTime.Client.Tracker.EventTracking.Publishers.ApplicationTracking;
using Microsoft.Extensions.DependencyInjection;

namespace Plugins.BluebeamRevu;

// NOTE: This allows overriding dependencies in this entire package without having to wrap all dependencies
public class BluebeamRevuPluginServiceConfigurator : IServiceConfigurator
{
    public void ConfigureServices(IServiceCollection services)
    {
	    // Registered as a singleton, so one retriever instance serves every document lookup for
	    // the tracker's lifetime.
	    services.AddSingleton<IDocumentRetreiver, BluebeamRevuRetriever>();
    }
}
