using System;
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
        private static readonly FieldInfo ConfigSystem = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static);

        /// <summary>
        /// System.Web, once used, puts its own config system in place, which does not read the test
        /// assembly's App.config; this puts the client one back.
        /// </summary>
        public static void UseAppConfig()
        {
            if (ConfigSystem.GetValue(null).GetType().Name != "ClientConfigurationSystem")
            {
                ConfigSystem.SetValue(null, Activator.CreateInstance(typeof(ConfigurationManager).Assembly.GetType("System.Configuration.ClientConfigurationSystem"), true));
            }
        }

        public static void Set(string key, string value)
        {
            UseAppConfig();
            object configSystem = ConfigSystem.GetValue(null);
            Configuration configuration = (Configuration)configSystem.GetType().GetProperty("Configuration", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(configSystem);
            configuration.AppSettings.Settings.Remove(key);
            if (value != null) configuration.AppSettings.Settings.Add(key, value);
        }
    }
}
