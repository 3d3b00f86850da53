/*
 * Registers one BluebeamRevuRetriever as the IDocumentRetreiver implementation whenever this class
 * is constructed.
 */
using Finkit.ManicTime.Shared.Plugins;
using ManicTime.Client.Tracker.EventTracking.Publishers.ApplicationTracking;

namespace Plugins.BluebeamRevu
{
  [Plugin]
  public class PluginRegistrator
  {
    /// <summary>
    /// The registry is used only here and is not stored.
    /// </summary>
    public PluginRegistrator(IServiceRegistry serviceRegistry)
    {
      serviceRegistry.RegisterInstance<IDocumentRetreiver>(new BluebeamRevuRetriever());
    }
  }
}
