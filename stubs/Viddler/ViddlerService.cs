/*
 * Stand-in for the remote Viddler video service and its .NET client. It does the service's work
 * in process: one store of sessions and videos for the whole process, shared by every
 * ViddlerService. Each call raises
 * BeginRequest and EndRequest naming its contract type; a failure raises Error and, except for
 * Users.Auth, is thrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Viddler.Data;

namespace Viddler
{
    public class ViddlerRequestEventArgs : EventArgs
    {
        public string ContractType { get; internal set; }
    }

    public class ViddlerRequestErrorEventArgs : ViddlerRequestEventArgs
    {
        public Exception Exception { get; internal set; }
    }

    public class ViddlerRequestUploadEventArgs : ViddlerRequestEventArgs
    {
        public long BytesSent { get; internal set; }
        public long TotalBytes { get; internal set; }
    }

    public class ViddlerService
    {
        private const int UploadChunkSize = 16 * 1024;

        private static readonly object _oStoreLock = new object();
        private static readonly Dictionary<string, string> _oOpenSessions = new Dictionary<string, string>();
        private static readonly Dictionary<string, Video> _oStoredVideos = new Dictionary<string, Video>();

        public ViddlerService()
        {
            Users = new UsersMethods(this);
            Videos = new VideosMethods(this);
        }

        public string BaseUrl { get; set; }
        public string SecureBaseUrl { get; set; }
        public string ApiKey { get; set; }
        public string SessionId { get; set; }

        public bool IsAuthenticated
        {
            get { return IsOpen(SessionId); }
        }

        public UsersMethods Users { get; private set; }
        public VideosMethods Videos { get; private set; }

        public event EventHandler<ViddlerRequestEventArgs> BeginRequest;
        public event EventHandler<ViddlerRequestEventArgs> EndRequest;
        public event EventHandler<ViddlerRequestErrorEventArgs> Error;
        public event EventHandler<ViddlerRequestUploadEventArgs> Uploading;

        private static bool IsOpen(string pSessionId)
        {
            lock (_oStoreLock)
            {
                return !string.IsNullOrEmpty(pSessionId) && _oOpenSessions.ContainsKey(pSessionId);
            }
        }

        private static void RequireSession(string pSessionId)
        {
            if (!IsOpen(pSessionId))
                throw new InvalidOperationException("No open session: sign in with users.auth first.");
        }

        private static Video FindVideo(string pVideoId)
        {
            lock (_oStoreLock)
            {
                Video oVideo;
                if (pVideoId == null || !_oStoredVideos.TryGetValue(pVideoId, out oVideo))
                    throw new KeyNotFoundException("Video not found: " + pVideoId);
                return oVideo;
            }
        }

        private string EmbedCode(Video pVideo)
        {
            return "<iframe id=\"viddler-" + pVideo.Id + "\" src=\"" + BaseUrl + "embed/" + pVideo.Id +
                   "/\" width=\"545\" height=\"451\" frameborder=\"0\" allowfullscreen></iframe>";
        }

        /// <summary>
        /// Runs one request between BeginRequest and EndRequest; a failure raises Error and is
        /// thrown again when pThrow is set.
        /// </summary>
        private T Call<T>(string pContractType, Func<T> pWork, bool pThrow = true)
        {
            BeginRequest?.Invoke(this, new ViddlerRequestEventArgs { ContractType = pContractType });
            try
            {
                if (string.IsNullOrEmpty(ApiKey))
                    throw new InvalidOperationException("No API key.");
                return pWork();
            }
            catch (Exception ex)
            {
                Error?.Invoke(this, new ViddlerRequestErrorEventArgs { ContractType = pContractType, Exception = ex });
                if (pThrow) throw;
                return default(T);
            }
            finally
            {
                EndRequest?.Invoke(this, new ViddlerRequestEventArgs { ContractType = pContractType });
            }
        }

        public class UsersMethods
        {
            private readonly ViddlerService _oService;

            internal UsersMethods(ViddlerService pService)
            {
                _oService = pService;
            }

            /// <summary>
            /// Opens a session for a non-empty user name and password. A refusal raises Error and
            /// leaves the service unauthenticated.
            /// </summary>
            public void Auth(string pUserName, string pPassword)
            {
                _oService.Call("viddler.users.auth", () =>
                {
                    if (string.IsNullOrEmpty(pUserName) || string.IsNullOrEmpty(pPassword))
                        throw new UnauthorizedAccessException("Invalid user name or password.");
                    string sSessionId = Guid.NewGuid().ToString("N");
                    lock (_oStoreLock)
                    {
                        _oOpenSessions[sSessionId] = pUserName;
                    }
                    _oService.SessionId = sSessionId;
                    return sSessionId;
                }, false);
            }
        }

        public class VideosMethods
        {
            private readonly ViddlerService _oService;

            internal VideosMethods(ViddlerService pService)
            {
                _oService = pService;
            }

            /// <summary>
            /// Reads the file in chunks, raising Uploading after each, and stores the video under a
            /// new id. The last flag asks for the secure endpoint, which an in-process upload has
            /// no use for.
            /// </summary>
            public Video Upload(string pTitle, string pTags, string pDescription, bool pMakePublic, string pFileName, bool pSecure)
            {
                return _oService.Call("viddler.videos.upload", () =>
                {
                    RequireSession(_oService.SessionId);
                    using (FileStream oFile = File.OpenRead(pFileName))
                    {
                        byte[] oBuffer = new byte[UploadChunkSize];
                        long nSent = 0;
                        int nRead;
                        while ((nRead = oFile.Read(oBuffer, 0, oBuffer.Length)) > 0)
                        {
                            nSent += nRead;
                            _oService.Uploading?.Invoke(_oService, new ViddlerRequestUploadEventArgs
                            {
                                ContractType = "viddler.videos.upload",
                                BytesSent = nSent,
                                TotalBytes = oFile.Length
                            });
                        }
                    }

                    string sId = Guid.NewGuid().ToString("N").Substring(0, 8);
                    Video oVideo = new Video
                    {
                        Id = sId,
                        Title = pTitle,
                        IsPublic = pMakePublic,
                        ThumbnailUrl = _oService.BaseUrl + "thumbnail_2_" + sId + ".jpg"
                    };
                    lock (_oStoreLock)
                    {
                        _oStoredVideos[sId] = oVideo;
                    }
                    return oVideo;
                });
            }

            public Video GetDetailsById(string pVideoId)
            {
                return _oService.Call("viddler.videos.getDetails", () => FindVideo(pVideoId));
            }

            /// <summary>
            /// The embed snippet of a public video.
            /// </summary>
            public VideoEmbedCode GetEmbedCode(string pVideoId)
            {
                return _oService.Call("viddler.videos.getEmbedCode", () =>
                {
                    Video oVideo = FindVideo(pVideoId);
                    if (!oVideo.IsPublic)
                        throw new UnauthorizedAccessException("Video " + pVideoId + " is private.");
                    return new VideoEmbedCode { Code = _oService.EmbedCode(oVideo) };
                });
            }

            /// <summary>
            /// The embed snippet of any stored video, public or private, for an open session.
            /// </summary>
            public VideoEmbedCode GetEmbedCode(string pSessionId, string pVideoId)
            {
                return _oService.Call("viddler.videos.getEmbedCode", () =>
                {
                    RequireSession(pSessionId);
                    return new VideoEmbedCode { Code = _oService.EmbedCode(FindVideo(pVideoId)) };
                });
            }

            /// <summary>
            /// Gives an open session access to a stored video, private ones included.
            /// </summary>
            public Video UseSecret(string pSessionId, string pVideoId)
            {
                return _oService.Call("viddler.videos.useSecret", () =>
                {
                    RequireSession(pSessionId);
                    return FindVideo(pVideoId);
                });
            }
        }
    }
}
