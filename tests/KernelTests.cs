/*
 * Checks that CfgVar reads each setting from its own key with its own type and fallback, and that
 * CfgUtils finds the site languages and storage path. The constructor loads the test app config
 * before each test, since xUnit builds a fresh instance per test. Tests that override keys restore
 * them in finally: keys absent from the config are set back to null, the others to their config
 * text, so later tests see the same values this file asserts first.
 */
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
            // Each reader parses its own type: 250 as int, 1.5 as double, 0.75 as decimal,
            // "/signin/" as text and true as bool.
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

                // Each value is chosen to fail its reader's parse: "7.5" is no int, "three" no
                // double, "high" no decimal.
                TestSettings.Set("CommunityProjectId", "7.5");
                TestSettings.Set("JWT_APPLICATION_TOKEN_EXPIRES_DAYS", "three");
                TestSettings.Set("SiteMapMediumPriorityValue", "high");
                TestSettings.Set("httpsEnabled", "yes");
                TestSettings.Set("LoginPath", "");
                Assert.Equal(3, CfgVar.COMMUNITY_PROJECTID);
                // The configured 1.5 no longer counts once the text cannot parse; the reader falls
                // back to its default, 3.
                Assert.Equal(3, CfgVar.JWT_APPLICATION_TOKEN_EXPIRES_DAYS);
                Assert.Equal(0.80m, CfgVar.SITEMAP_MEDIUM_PRIORITY_VALUE);
                // Text that TryParse rejects reads as false, whatever the default.
                Assert.False(CfgVar.HTTPS_ENABLED);
                // A present string is taken as written, even empty.
                Assert.Equal("", CfgVar.LOGIN_PATH);
            }
            finally
            {
                // Keys not in the app config go back to null, the rest to the exact text the first
                // test expects.
                TestSettings.Set("CommunityProjectId", null);
                TestSettings.Set("JWT_APPLICATION_TOKEN_EXPIRES_DAYS", "1.5");
                TestSettings.Set("SiteMapMediumPriorityValue", "0.75");
                TestSettings.Set("httpsEnabled", null);
                TestSettings.Set("LoginPath", "/signin/");
            }
        }

        [Fact]
        public void EachSettingReadsItsOwnKeyAndSecretsHaveNoDefault()
        {
            try
            {
                // Secrets read as null when their key is unset, with no built-in default.
                Assert.Null(CfgVar.JWT_APPLICATION_SECRET);
                Assert.Null(CfgVar.ENC_TWITTER_PASSWORD_PHRASE);

                TestSettings.Set("ActivationEmail", "member.xml");
                TestSettings.Set("PROFILS_ID_LIST", "ADM");
                TestSettings.Set("SPOCKnowledgeIllustrationT1Width", "160");
                TestSettings.Set("BadgeIllustrationT1Width", "64");
                Assert.Equal("member.xml", CfgVar.ACTIVATION_EMAIL);
                // The admin-request name keeps its own default although ActivationEmail was just
                // set.
                Assert.Equal("activation_email_admin.xml", CfgVar.ACTIVATION_EMAIL_ADMIN_REQUEST);
                Assert.Equal("ADM", CfgVar.PROFILS_ID_LIST_LEARN);
                // PROFILS_ID_LIST feeds only the learn list; the share list keeps its default.
                Assert.Equal("ADS,ECR,LMM", CfgVar.PROFILS_ID_LIST_SHARE);
                // Setting a width key leaves the paired height at its default of 120.
                Assert.Equal(new[] { 160, 120 }, new[] { CfgVar.SPOC_KNOWLEDGE_ILLUSTRATION_T1_WIDTH, CfgVar.SPOC_KNOWLEDGE_ILLUSTRATION_T1_HEIGHT });
                Assert.Equal(new[] { 64, 120 }, new[] { CfgVar.BADGE_ILLUSTRATION_T1_WIDTH, CfgVar.BADGE_ILLUSTRATION_T1_HEIGHT });
            }
            finally
            {
                TestSettings.Set("ActivationEmail", null);
                TestSettings.Set("PROFILS_ID_LIST", null);
                TestSettings.Set("SPOCKnowledgeIllustrationT1Width", null);
                TestSettings.Set("BadgeIllustrationT1Width", null);
            }
        }

        [Fact]
        public void LanguagesComeFromTheSiteConfigFileAndStorageFromTheFilerPath()
        {
            XmlNodeList languages = CfgUtils.GetLanguages();

            Assert.True(languages.Count >= 2);
            Assert.Contains("fr-FR", languages.Cast<XmlNode>().Select(n => n.Attributes["code"].Value));
            // The expected path ends in a backslash appended to the forward-slash filer path.
            Assert.Equal("/srv/files/storage\\", CfgUtils.GetMainStorageLocation());
        }
    }
}
