/*
 * Stand-in for the Viddler client's data contracts (Viddler.Data), with the members that
 * galrovex.EViddler reads. The service stand-in beside this file fills them.
 */
namespace Viddler.Data
{
    public class Video
    {
        public string Id { get; internal set; }
        public string Title { get; internal set; }
        public string ThumbnailUrl { get; internal set; }

        internal bool IsPublic;
    }

    public class VideoEmbedCode
    {
        public string Code { get; internal set; }
    }
}
