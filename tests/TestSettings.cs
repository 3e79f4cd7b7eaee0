using System.Configuration;
using System.Reflection;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace galrovex.Tests
{
    /// <summary>
    /// Changes an application setting for the running test. Mono builds AppSettings from the
    /// configuration that its config system holds, so a change there shows at the next read.
    /// </summary>
    internal static class TestSettings
    {
        public static void Set(string key, string value)
        {
            object configSystem = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Configuration configuration = (Configuration)configSystem.GetType().GetProperty("Configuration", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(configSystem);
            configuration.AppSettings.Settings.Remove(key);
            if (value != null) configuration.AppSettings.Settings.Add(key, value);
        }
    }
}
