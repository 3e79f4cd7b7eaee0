/*
 * Exercises EViddler against a video service. The first test connects to get a session, uploads
 * the same temporary file once as public and once as private, then looks up embed code and
 * thumbnails for both. The second test checks that failed logins, unknown ids and missing files
 * give placeholder results and leave a message in Log. The constructor writes the upload file and
 * Dispose deletes it.
 */
using System;
using System.IO;
using Viddler;
using Xunit;

namespace galrovex.Tests
{
    public class ViddlerTests : IDisposable
    {
        private readonly string _file = Path.GetTempFileName();

        public ViddlerTests()
        {
            // The 40000 zero bytes give the upload enough data for its log to hold progress lines
            // at 40% and 100%.
            File.WriteAllBytes(_file, new byte[40000]);
        }

        public void Dispose()
        {
            File.Delete(_file);
        }

        [Fact]
        public void ConnectUploadAndLookUpEmbedCodeAndThumbnail()
        {
            // The first URL is plain http and the second https. The thumbnail URL is expected to
            // start with the first one.
            var viddler = new EViddler("http://videos.test/api/", "https://videos.test/api/", "api-key", "editor", "secret");
            string session = viddler.Connect(viddler.GetService());
            Assert.False(string.IsNullOrEmpty(session));

            ViddlerService service = viddler.GetService(session);
            // The "&" in the title must come back HTML-encoded in the alt text of the thumbnail
            // tag checked below.
            string publicId = viddler.Upload(service, _file, "Launch & demo", "launch,demo", "The launch", true);
            string privateId = viddler.Upload(service, _file, "Internal", "team", "For the team", false);

            Assert.NotEqual("", publicId);
            Assert.Contains("...40% uploaded\n", viddler.Log);
            Assert.Contains("...100% uploaded\n", viddler.Log);
            Assert.Contains("viddler-" + publicId, viddler.GetEmbeddedCode(service, publicId));
            // The public video is looked up with the service alone, while the private one also
            // needs the session.
            Assert.Contains("viddler-" + privateId, viddler.GetEmbeddedCode(service, session, privateId));

            string thumbnail = viddler.GetThumbnail(service, publicId, "/default.png", false);
            Assert.StartsWith("http://videos.test/api/", thumbnail);
            Assert.Contains("_0_", thumbnail);
            Assert.Equal("<img src=\"" + thumbnail + "\" alt=\"Launch &amp; demo\" />", viddler.GetThumbnail(service, publicId, "/default.png", true));
        }

        [Fact]
        public void FailuresGiveThePlaceholdersAndAreLogged()
        {
            // With an empty user and password, Connect returns "" instead of throwing, and the log
            // names the failed auth call.
            var refused = new EViddler("api-key", "", "");
            Assert.Equal("", refused.Connect(refused.GetService()));
            Assert.Contains("Error during : viddler.users.auth", refused.Log);

            var viddler = new EViddler("api-key", "editor", "secret");
            ViddlerService service = viddler.GetService();
            viddler.Connect(service);

            // An unknown id gives "Not ready yet." for embed code, and the caller's default path
            // for the thumbnail. Both lookups log the id.
            Assert.Equal("Not ready yet.", viddler.GetEmbeddedCode(service, "unknown"));
            Assert.Equal("/default.png", viddler.GetThumbnail(service, "unknown", "/default.png", false));
            Assert.Contains("Video not found: unknown", viddler.Log);

            // A missing file surfaces as FileNotFoundException, but the failed upload is still
            // written to the log first.
            Assert.Throws<FileNotFoundException>(() => viddler.Upload(service, _file + ".missing", "t", "", "", true));
            Assert.Contains("Error during : viddler.videos.upload", viddler.Log);
        }
    }
}
