using System.Linq;
using System.Xml;
using kernel;
using Xunit;

namespace galrovex.Tests
{
    public class KernelTests
    {
        public KernelTests()
        {
            TestSettings.UseAppConfig();
        }

        [Fact]
        public void SettingsAreReadFromAppSettingsThroughTheTypedReaders()
        {
            Assert.Equal(250, CfgVar.SITEMAP_MAX_VALUE);
            Assert.Equal(1.5, CfgVar.JWT_APPLICATION_TOKEN_EXPIRES_DAYS);
            Assert.Equal(0.75m, CfgVar.SITEMAP_MEDIUM_PRIORITY_VALUE);
            Assert.Equal("/signin/", CfgVar.LOGIN_PATH);
            Assert.True(CfgVar.TEXT_TUTOIEMENT);
        }

        [Fact]
        public void ReadersFallBackToTheirDefaultsByTheirRules()
        {
            try
            {
                // A missing key gives the default, a null default included.
                Assert.Equal(3, CfgVar.COMMUNITY_PROJECTID);
                Assert.Null(CfgVar.GTMId);

                TestSettings.Set("CommunityProjectId", "7.5");
                TestSettings.Set("JWT_APPLICATION_TOKEN_EXPIRES_DAYS", "three");
                TestSettings.Set("SiteMapMediumPriorityValue", "high");
                TestSettings.Set("httpsEnabled", "yes");
                TestSettings.Set("LoginPath", "");
                Assert.Equal(3, CfgVar.COMMUNITY_PROJECTID);
                Assert.Equal(3, CfgVar.JWT_APPLICATION_TOKEN_EXPIRES_DAYS);
                Assert.Equal(0.80m, CfgVar.SITEMAP_MEDIUM_PRIORITY_VALUE);
                // Text that TryParse rejects reads as false, whatever the default.
                Assert.False(CfgVar.HTTPS_ENABLED);
                // A present string is taken as written, even empty.
                Assert.Equal("", CfgVar.LOGIN_PATH);
            }
            finally
            {
                TestSettings.Set("CommunityProjectId", null);
                TestSettings.Set("JWT_APPLICATION_TOKEN_EXPIRES_DAYS", "1.5");
                TestSettings.Set("SiteMapMediumPriorityValue", "0.75");
                TestSettings.Set("httpsEnabled", null);
                TestSettings.Set("LoginPath", "/signin/");
            }
        }

        [Fact]
        public void LanguagesComeFromTheSiteConfigFileAndStorageFromTheFilerPath()
        {
            XmlNodeList languages = CfgUtils.GetLanguages();

            Assert.True(languages.Count >= 2);
            Assert.Contains("fr-FR", languages.Cast<XmlNode>().Select(n => n.Attributes["code"].Value));
            Assert.Equal("/srv/files/storage\\", CfgUtils.GetMainStorageLocation());
        }
    }
}
