/*
 * Wraps the Viddler API client so a page can sign in, upload a file, and look up embed code and
 * thumbnails by video id. GetService builds a configured ViddlerService, and every other method
 * takes that service as an argument. The handlers GetService attaches append each request's
 * contract type, upload progress and error details to one log string, shared by every service this
 * instance creates and read through Log. Connect returns a session id, which can be passed back
 * into GetService(string) to reuse a signed-in session. The lookup methods catch every exception
 * and return a placeholder or default value instead of throwing.
 */
using System;
using System.Runtime.Caching;
using System.Web;
using Viddler;
using Viddler.Data;

namespace galrovex
{
    public class EViddler
    {
        protected string _sAPIKey;
        /// <summary>
        /// These are the default endpoints kept by the three-argument constructor; the
        /// five-argument constructor overwrites both.
        /// </summary>
        protected string _sBaseUrl = "http://api.viddler.com/api/v2/";
        /// <summary>
        /// The log grows across every request of every service this instance creates and is never
        /// cleared.
        /// </summary>
        protected string _sLog = "";
        protected string _sSecureBaseUrl = "https://api.viddler.com/api/v2/";
        protected string _sUserName;
        protected string _sUserPassword;

        public string BaseUrl
        {
            get => _sBaseUrl;
            set => _sBaseUrl = value;
        }

        public string SecureBaseUrl
        {
            get => _sSecureBaseUrl;
            set => _sSecureBaseUrl = value;
        }

        public string APIKey
        {
            get => _sAPIKey;
            set => _sAPIKey = value;
        }

        public string UserName
        {
            get => _sUserName;
            set => _sUserName = value;
        }

        public string sUserPassword
        {
            get => _sUserPassword;
            set => _sUserPassword = value;
        }

        public string Log => _sLog;

        public EViddler(string pBaseUrl, string pSecureBaseUrl, string pAPIKey, string pUserName, string pPassword)
        {
            _sBaseUrl = pBaseUrl;
            _sSecureBaseUrl = pSecureBaseUrl;
            _sAPIKey = pAPIKey;
            _sUserName = pUserName;
            _sUserPassword = pPassword;
        }

        /// <summary>
        /// This constructor keeps the plain and secure base URLs from the field initializers.
        /// </summary>
        public EViddler(string pAPIKey, string pUserName, string pPassword)
        {
            _sAPIKey = pAPIKey;
            _sUserName = pUserName;
            _sUserPassword = pPassword;
        }

        /// <summary>
        /// Each call creates a new service but subscribes this instance's handlers, so all of its
        /// services write to the same log.
        /// </summary>
        public ViddlerService GetService(string pSessionId)
        {
            ViddlerService viddlerService = new ViddlerService();
            viddlerService.BaseUrl = _sBaseUrl;
            viddlerService.SecureBaseUrl = _sSecureBaseUrl;
            viddlerService.ApiKey = _sAPIKey;
            // A null or empty session id leaves the service without a session, so Connect is
            // needed before any calls that require one.
            if (!string.IsNullOrEmpty(pSessionId))
            {
                viddlerService.SessionId = pSessionId;
            }

            viddlerService.BeginRequest += viddlerService_BeginRequest;
            viddlerService.EndRequest += viddlerService_EndRequest;
            viddlerService.Error += viddlerService_Error;
            viddlerService.Uploading += viddlerService_Uploading;
            return viddlerService;
        }

        public ViddlerService GetService()
        {
            return GetService("");
        }

        /// <summary>
        /// This authenticates with the stored name and password. It returns an empty string, not
        /// null, when the service does not report itself authenticated afterwards.
        /// </summary>
        public string Connect(ViddlerService pViddler)
        {
            pViddler.Users.Auth(_sUserName, _sUserPassword);
            if (!pViddler.IsAuthenticated)
            {
                return "";
            }

            return pViddler.SessionId;
        }

        /// <summary>
        /// This returns the new video's id, or an empty string when the client returns no video
        /// object.
        /// </summary>
        public string Upload(ViddlerService pViddler, string pFileName, string pTitle, string pTags,
            string pDescription,
            bool pPublic)
        {
            string videoId = string.Empty;
            Video video = pViddler.Videos.Upload(pTitle, pTags, pDescription, pPublic, pFileName, true);
            if (video != null)
            {
                videoId = video.Id;
            }

            return videoId;
        }

        public string GetEmbeddedCode(ViddlerService pViddler, string pVideoId)
        {
            // Any exception from the lookup leaves this text as the result, so callers get a
            // string rather than an exception.
            string result = "Not ready yet.";
            try
            {
                result = pViddler.Videos.GetEmbedCode(pVideoId).Code;
            }
            catch (Exception ex)
            {
            }

            return result;
        }

        public string GetEmbeddedCode(ViddlerService pViddler, string pSessionId, string pVideoId)
        {
            string result = "Not ready yet.";
            try
            {
                // The id returned by UseSecret, not pVideoId, is used for the embed lookup in the
                // same session. If either call throws, the placeholder is kept.
                string videoID = pViddler.Videos.UseSecret(pSessionId, pVideoId).Id;
                result = pViddler.Videos.GetEmbedCode(pSessionId, videoID).Code;
            }
            catch (Exception ex)
            {
            }

            return result;
        }

        /// <summary>
        /// On success this uses the video's thumbnail URL with every "_2_" replaced by "_0_", plus
        /// the video's title. On any failure it falls back to pDefaultImg with an empty title. With
        /// pHtml true, both values are attribute-encoded into an img tag; for example,
        /// "a&amp;b.png" becomes src="a&amp;amp;b.png" alt="".
        /// </summary>
        public string GetThumbnail(ViddlerService pViddler, string pVideoId, string pDefaultImg, bool pHtml)
        {
            string value = pDefaultImg;
            string title = "";
            try
            {
                Video detailsById = pViddler.Videos.GetDetailsById(pVideoId);
                value = detailsById.ThumbnailUrl.Replace("_2_", "_0_");
                title = detailsById.Title;
            }
            catch (Exception ex)
            {
            }

            if (pHtml)
            {
                return "<img src=\"" + HttpUtility.HtmlAttributeEncode(value) + "\" alt=\"" +
                       HttpUtility.HtmlAttributeEncode(title) + "\" />";
            }

            return value;
        }

        /// <summary>
        /// This overload always returns the bare URL, never an img tag.
        /// </summary>
        private string GetThumbnail(ViddlerService pViddler, string pVideoId, string pDefaultImg)
        {
            return GetThumbnail(pViddler, pVideoId, pDefaultImg, pHtml: false);
        }

        private void viddlerService_Uploading(object sender, ViddlerRequestUploadEventArgs e)
        {
            // The int cast truncates the percentage toward zero; for example, 1000 of 3000 bytes
            // gives 33.
            int percent = (int)(100.0 * e.BytesSent / e.TotalBytes);
            _sLog = _sLog + "..." + percent + "% uploaded\n";
        }

        private void viddlerService_Error(object sender, ViddlerRequestErrorEventArgs e)
        {
            // This writes the contract type, then five indented lines of exception detail. A null
            // InnerException produces a line holding only the indent.
            _sLog = _sLog + "Error during : " + e.ContractType + "\n";
            _sLog = _sLog + "      " + e.Exception.Message + "\n";
            _sLog = _sLog + "      " + e.Exception.InnerException + "\n";
            _sLog = _sLog + "      " + e.Exception.Source + "\n";
            _sLog = _sLog + "      " + e.Exception.StackTrace + "\n";
            _sLog = _sLog + "      " + e.Exception.TargetSite + "\n";
        }

        private void viddlerService_BeginRequest(object sender, ViddlerRequestEventArgs e)
        {
            // The begin and end handlers write the same bare contract type, so each completed
            // request appears twice in the log.
            _sLog = _sLog + e.ContractType + "\n";
        }

        private void viddlerService_EndRequest(object sender, ViddlerRequestEventArgs e)
        {
            _sLog = _sLog + e.ContractType + "\n";
        }
    }
}
