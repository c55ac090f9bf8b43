/*
 * Wraps a local HTTP service as typed C# calls. Each public method sends a JSON request through
 * CreateRequest, which builds the URL from the fixed base address, writes the body if there is
 * one, reads the whole response with ReadStream, and deserializes it into the reply model. Each
 * public method also catches any exception and returns a reply whose code is ErrUnknown and whose
 * message is the exception text. Callers therefore check the reply code, or Status.Code on the
 * richer replies, instead of handling exceptions. The only state is the base address, which is
 * fixed when the object is built.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using EvdaRen.CyraTroAiSDK.Plugin.API.Model;
using EvdaRen.CyraTroAiSDK.Plugin.API.Util;

namespace EvdaRen.CyraTroAiSDK.Plugin.API.Client
{
    /// <summary>
    /// Each call builds a new HttpWebRequest, so no request or connection object is kept on the
    /// instance between calls; the only per-instance data is the address fixed at construction.
    /// </summary>
    public class HttpClient
    {
        /// <summary>
        /// Only the constructor sets this, so it always matches the host inside baseURL.
        /// </summary>
        public string Host { get; private set; }
        /// <summary>
        /// Held as a string and inserted into the URL verbatim, with no numeric check.
        /// </summary>
        public string Port { get; private set; }
        /// <summary>
        /// Built once in the constructor and put in front of every endpoint path, so changing Host
        /// or Port later would not affect requests.
        /// </summary>
        private readonly string baseURL = "";

        public HttpClient(string host, string port)
        {
            Host = host;
            Port = port;
            baseURL = "http://" + host + ":" + port;
        }

        /// <summary>
        /// Reads the stream to its end by copying each chunk into a growing byte list, then returns
        /// the collected bytes as one array.
        /// </summary>
        private byte[] ReadStream(Stream stream)
        {
            var bytes = new List<Byte>();
            // The buffer holds 1024 bytes, but each Read below asks for at most 1000, so the last
            // 24 slots are never filled.
            int count = 1024;
            byte[] data = new byte[count];
            // Read may return fewer bytes than requested even before the end of the stream. For
            // example, a 2500-byte body could arrive as 1000, 1000, 500 and then 0.
            int length = stream.Read(data, 0, 1000);
            // A return of 0 is the stream's end-of-data signal, which ends the loop; an empty body
            // gives an empty array.
            while (length > 0)
            {
                // Only the first length bytes of the buffer are valid on this pass; the rest may
                // still hold data from an earlier read.
                for (int i = 0; i < length; i++)
                {
                    bytes.Add(data[i]);
                }
                length = stream.Read(data, 0, 1000);
            }
            return bytes.ToArray();
        }

        /// <summary>
        /// T is the request body type and F is the reply type the response JSON is parsed into.
        /// Every exception, whether from the network, an HTTP error status or JSON parsing,
        /// propagates to the calling wrapper.
        /// </summary>
        private F CreateRequest<T, F>(string method, string url, T body)
        {
            // The path is appended with no separator, so every url passed in must start with "/".
            HttpWebRequest httpRequest = (HttpWebRequest)WebRequest.Create(baseURL + url);
            httpRequest.Method = method;
            // The JSON content type is set even when no body is sent, as on the GET calls.
            httpRequest.ContentType = "application/json";
            
            // GET callers pass null, so no request stream is opened; HttpWebRequest does not allow
            // a body on a GET. POST calls with a null body, such as Init, also send no body.
            if (body != null)
            {
                // The using block closes the request stream, which completes the upload before
                // GetResponse is called.
                using (Stream reqStream = httpRequest.GetRequestStream())
                {
                    // Indented formatting only adds whitespace; the receiving JSON parser should
                    // treat it the same as compact output.
                    var bodyJson = JsonConvert.SerializeObject(body, Formatting.Indented);
                    var reqBytes = Encoding.UTF8.GetBytes(bodyJson);
                    reqStream.Write(reqBytes, 0, reqBytes.Length);
                }
            }
            // HttpWebRequest throws a WebException here for a non-success HTTP status as well as
            // for connection failures, so an error response never reaches deserialization.
            HttpWebResponse response = (HttpWebResponse)httpRequest.GetResponse();
            var content = ReadStream(response.GetResponseStream());
            // The response bytes are decoded as UTF-8 before parsing; the shared ConverterJSON
            // settings control how the reply fields map.
            return JsonConvert.DeserializeObject<F>(Encoding.UTF8.GetString(content), ConverterJSON.Settings);
        }

        /// <summary>
        /// Every wrapper from here on follows the same shape. On success the server's reply comes
        /// back unchanged, and on any failure a local reply is built instead.
        /// </summary>
        public PublicReply Activate(ActivateRequest body)
        {
            try {
                return this.CreateRequest<ActivateRequest, PublicReply>("POST", "/grpc/activate", body);
            }
            catch (Exception e)
            {
                // Msg gets the full exception text, including its type and stack trace, not just
                // the message, and Code is set to ErrUnknown whatever the cause.
                return new PublicReply
                {
                    Code = ReplyCodeType.ErrUnknown,
                    Msg = e.ToString(),
                };
            }
        }
        /// <summary>
        /// Sends the given PLU deletion request; the server's PublicReply is returned as is.
        /// </summary>
        public PublicReply DeletePluData(DeletePluDataRequest body)
        {
            try {
                return this.CreateRequest<DeletePluDataRequest, PublicReply>("POST", "/grpc/delete/plu/data", body);
            }
            catch (Exception e)
            {
                return new PublicReply
                {
                    Code = ReplyCodeType.ErrUnknown,
                    Msg = e.ToString(),
                };
            }
        }
        /// <summary>
        /// GET calls use Object as the body type only to satisfy the generic signature, because the
        /// body is always null.
        /// </summary>
        public GetLocalSyncGroupInfoReply GetLocalSyncGroupInfo()
        {
            try {
                return this.CreateRequest<Object, GetLocalSyncGroupInfoReply>("GET", "/grpc/get/local/sync/group/info", null);
            }
            catch (Exception e)
            {
                // Replies that carry data wrap their status in a Status field, so on failure only
                // Status is filled and the data fields are left at their defaults.
                return new GetLocalSyncGroupInfoReply()
                {
                    Status = new PublicReply()
                    {
                        Code = ReplyCodeType.ErrUnknown,
                        Msg = e.ToString(),
                    }
                };
            }
        }
        public PublicReply ChangeProductModel(ChangeProductModelRequest body)
        {
            try {
                return this.CreateRequest<ChangeProductModelRequest, PublicReply>("POST", "/grpc/change/product/model", body);
            }
            catch (Exception e)
            {
                return new PublicReply
                {
                    Code = ReplyCodeType.ErrUnknown,
                    Msg = e.ToString(),
                };
            }
        }
        public PublicReply StudyDataSync(StudyDataSyncRequest body)
        {
            try {
                return this.CreateRequest<StudyDataSyncRequest, PublicReply>("POST", "/grpc/study/data/sync", body);
            }
            catch (Exception e)
            {
                return new PublicReply
                {
                    Code = ReplyCodeType.ErrUnknown,
                    Msg = e.ToString(),
                };
            }
        }
        /// <summary>
        /// Shares the "/grpc/camera/area" path with SetCameraArea; only the HTTP method tells
        /// reading from writing.
        /// </summary>
        public GetCameraAreaReply GetCameraArea()
        {
            try {
                return this.CreateRequest<Object, GetCameraAreaReply>("GET", "/grpc/camera/area", null);
            }
            catch (Exception e)
            {
                return new GetCameraAreaReply()
                {
                    Status = new PublicReply()
                    {
                        Code = ReplyCodeType.ErrUnknown,
                        Msg = e.ToString(),
                    }
                };
            }
        }
        /// <summary>
        /// Same path as GetCameraArea, sent as POST with the area body.
        /// </summary>
        public PublicReply SetCameraArea(SetCameraAreaRequest body)
        {
            try {
                return this.CreateRequest<SetCameraAreaRequest, PublicReply>("POST", "/grpc/camera/area", body);
            }
            catch (Exception e)
            {
                return new PublicReply
                {
                    Code = ReplyCodeType.ErrUnknown,
                    Msg = e.ToString(),
                };
            }
        }
        public PublicReply EditShopInfo(EditShopInfoRequest body)
        {
            try {
                return this.CreateRequest<EditShopInfoRequest, PublicReply>("POST", "/grpc/edit/shop/info", body);
            }
            catch (Exception e)
            {
                return new PublicReply
                {
                    Code = ReplyCodeType.ErrUnknown,
                    Msg = e.ToString(),
                };
            }
        }
        /// <summary>
        /// GET with no body; on failure only Status is filled in the returned reply.
        /// </summary>
        public LocalImageStudySpeedReply LocalImageStudySpeed()
        {
            try {
                return this.CreateRequest<Object, LocalImageStudySpeedReply>("GET", "/grpc/local/image/study/speed", null);
            }
            catch (Exception e)
            {
                return new LocalImageStudySpeedReply()
                {
                    Status = new PublicReply()
                    {
                        Code = ReplyCodeType.ErrUnknown,
                        Msg = e.ToString(),
                    }
                };
            }
        }
        /// <summary>
        /// Sends a POST body and gets a reply with data, so failures are reported through Status
        /// rather than as a bare PublicReply.
        /// </summary>
        public PluMatchReply PluMatch(PluMatchRequest body)
        {
            try {
                return this.CreateRequest<PluMatchRequest, PluMatchReply>("POST", "/grpc/plu/match", body);
            }
            catch (Exception e)
            {
                return new PluMatchReply()
                {
                    Status = new PublicReply()
                    {
                        Code = ReplyCodeType.ErrUnknown,
                        Msg = e.ToString(),
                    }
                };
            }
        }
        public PublicReply StudyModeMark(StudyModeMarkRequest body)
        {
            try {
                return this.CreateRequest<StudyModeMarkRequest, PublicReply>("POST", "/grpc/study/mode/mark", body);
            }
            catch (Exception e)
            {
                return new PublicReply
                {
                    Code = ReplyCodeType.ErrUnknown,
                    Msg = e.ToString(),
                };
            }
        }
        public PublicReply SwitchOutputOpt(SwitchOutputOptRequest body)
        {
            try {
                return this.CreateRequest<SwitchOutputOptRequest, PublicReply>("POST", "/grpc/switch/output/optimization", body);
            }
            catch (Exception e)
            {
                return new PublicReply
                {
                    Code = ReplyCodeType.ErrUnknown,
                    Msg = e.ToString(),
                };
            }
        }
        /// <summary>
        /// The method name and the "/grpc/delete/plu/study/data" path differ in wording, so search
        /// by path when matching server logs.
        /// </summary>
        public PublicReply RemovePluStudyData(RemovePluStudyDataRequest body)
        {
            try {
                return this.CreateRequest<RemovePluStudyDataRequest, PublicReply>("POST", "/grpc/delete/plu/study/data", body);
            }
            catch (Exception e)
            {
                return new PublicReply
                {
                    Code = ReplyCodeType.ErrUnknown,
                    Msg = e.ToString(),
                };
            }
        }
        /// <summary>
        /// Failures arrive as a GetDeviceInfoReply whose Status holds ErrUnknown and the exception
        /// text.
        /// </summary>
        public GetDeviceInfoReply GetDeviceInfo()
        {
            try {
                return this.CreateRequest<Object, GetDeviceInfoReply>("GET", "/grpc/device/info", null);
            }
            catch (Exception e)
            {
                return new GetDeviceInfoReply()
                {
                    Status = new PublicReply()
                    {
                        Code = ReplyCodeType.ErrUnknown,
                        Msg = e.ToString(),
                    }
                };
            }
        }
        public PublicReply SwitchLiveMarkOpt(SwitchLiveMarkOptRequest body)
        {
            try {
                return this.CreateRequest<SwitchLiveMarkOptRequest, PublicReply>("POST", "/grpc/switch/live/mark/optimization", body);
            }
            catch (Exception e)
            {
                return new PublicReply
                {
                    Code = ReplyCodeType.ErrUnknown,
                    Msg = e.ToString(),
                };
            }
        }
        public PublicReply SwitchLocalImageStudy(SwitchLocalImageStudyRequest body)
        {
            try {
                return this.CreateRequest<SwitchLocalImageStudyRequest, PublicReply>("POST", "/grpc/switch/local/image/study", body);
            }
            catch (Exception e)
            {
                return new PublicReply
                {
                    Code = ReplyCodeType.ErrUnknown,
                    Msg = e.ToString(),
                };
            }
        }
        /// <summary>
        /// The matching result comes back in AiMatchingReply; on failure only its Status is set.
        /// </summary>
        public AiMatchingReply AiMatching(AiMatchingRequest body)
        {
            try {
                return this.CreateRequest<AiMatchingRequest, AiMatchingReply>("POST", "/grpc/ai/matching", body);
            }
            catch (Exception e)
            {
                return new AiMatchingReply()
                {
                    Status = new PublicReply()
                    {
                        Code = ReplyCodeType.ErrUnknown,
                        Msg = e.ToString(),
                    }
                };
            }
        }
        public PublicReply CorrectStudyData(CorrectStudyDataRequest body)
        {
            try {
                return this.CreateRequest<CorrectStudyDataRequest, PublicReply>("POST", "/grpc/correct/study/data", body);
            }
            catch (Exception e)
            {
                return new PublicReply
                {
                    Code = ReplyCodeType.ErrUnknown,
                    Msg = e.ToString(),
                };
            }
        }
        /// <summary>
        /// Uses GET with no body and expects only a PublicReply status back.
        /// </summary>
        public PublicReply ShowLocalImageStudyView()
        {
            try {
                return this.CreateRequest<Object, PublicReply>("GET", "/grpc/show/local/image/study", null);
            }
            catch (Exception e)
            {
                return new PublicReply
                {
                    Code = ReplyCodeType.ErrUnknown,
                    Msg = e.ToString(),
                };
            }
        }
        /// <summary>
        /// POST with no body: the request is sent with the POST method, but nothing is written to
        /// the request stream.
        /// </summary>
        public StudyModeMatchingReply StudyModeMatching()
        {
            try {
                return this.CreateRequest<Object, StudyModeMatchingReply>("POST", "/grpc/study/mode/matching", null);
            }
            catch (Exception e)
            {
                return new StudyModeMatchingReply()
                {
                    Status = new PublicReply()
                    {
                        Code = ReplyCodeType.ErrUnknown,
                        Msg = e.ToString(),
                    }
                };
            }
        }
        /// <summary>
        /// On failure the returned GetVersionReply holds only Status, with the exception text in
        /// Msg.
        /// </summary>
        public GetVersionReply GetVersion()
        {
            try {
                return this.CreateRequest<Object, GetVersionReply>("GET", "/grpc/version", null);
            }
            catch (Exception e)
            {
                return new GetVersionReply()
                {
                    Status = new PublicReply()
                    {
                        Code = ReplyCodeType.ErrUnknown,
                        Msg = e.ToString(),
                    }
                };
            }
        }
        public GetCameraListReply GetCameraList()
        {
            try {
                return this.CreateRequest<Object, GetCameraListReply>("GET", "/grpc/camera/list", null);
            }
            catch (Exception e)
            {
                return new GetCameraListReply()
                {
                    Status = new PublicReply()
                    {
                        Code = ReplyCodeType.ErrUnknown,
                        Msg = e.ToString(),
                    }
                };
            }
        }
        /// <summary>
        /// POST with the camera selection body.
        /// </summary>
        public PublicReply OpenCamera(OpenCameraRequest body)
        {
            try {
                return this.CreateRequest<OpenCameraRequest, PublicReply>("POST", "/grpc/camera/open", body);
            }
            catch (Exception e)
            {
                return new PublicReply
                {
                    Code = ReplyCodeType.ErrUnknown,
                    Msg = e.ToString(),
                };
            }
        }
        public PublicReply ShowCameraAreaView()
        {
            try {
                return this.CreateRequest<Object, PublicReply>("GET", "/grpc/show/camera/area", null);
            }
            catch (Exception e)
            {
                return new PublicReply
                {
                    Code = ReplyCodeType.ErrUnknown,
                    Msg = e.ToString(),
                };
            }
        }
        /// <summary>
        /// POST with no body, like Init.
        /// </summary>
        public PublicReply UnInit()
        {
            try {
                return this.CreateRequest<Object, PublicReply>("POST", "/grpc/uninit", null);
            }
            catch (Exception e)
            {
                return new PublicReply
                {
                    Code = ReplyCodeType.ErrUnknown,
                    Msg = e.ToString(),
                };
            }
        }
        public PublicReply AiMark(AiMarkRequest body)
        {
            try {
                return this.CreateRequest<AiMarkRequest, PublicReply>("POST", "/grpc/ai/mark", body);
            }
            catch (Exception e)
            {
                return new PublicReply
                {
                    Code = ReplyCodeType.ErrUnknown,
                    Msg = e.ToString(),
                };
            }
        }
        /// <summary>
        /// GET with no body; the counterpart setter for the group info is SetLocalSyncGroupInfo,
        /// which uses a different path.
        /// </summary>
        public GetLocalSyncHostInfoReply GetLocalSyncHostInfo()
        {
            try {
                return this.CreateRequest<Object, GetLocalSyncHostInfoReply>("GET", "/grpc/get/local/sync/host/info", null);
            }
            catch (Exception e)
            {
                return new GetLocalSyncHostInfoReply()
                {
                    Status = new PublicReply()
                    {
                        Code = ReplyCodeType.ErrUnknown,
                        Msg = e.ToString(),
                    }
                };
            }
        }
        public PublicReply PluSync(PluSyncRequest body)
        {
            try {
                return this.CreateRequest<PluSyncRequest, PublicReply>("POST", "/grpc/plu/sync", body);
            }
            catch (Exception e)
            {
                return new PublicReply
                {
                    Code = ReplyCodeType.ErrUnknown,
                    Msg = e.ToString(),
                };
            }
        }
        public PublicReply UpdatePluStatus(UpdatePluStatusRequest body)
        {
            try {
                return this.CreateRequest<UpdatePluStatusRequest, PublicReply>("POST", "/grpc/update/plu/status", body);
            }
            catch (Exception e)
            {
                return new PublicReply
                {
                    Code = ReplyCodeType.ErrUnknown,
                    Msg = e.ToString(),
                };
            }
        }
        /// <summary>
        /// Despite the method name, the reply is parsed as GetCameraStreamReply from the
        /// "/grpc/camera/image" path.
        /// </summary>
        public GetCameraStreamReply GetCameraImage()
        {
            try {
                return this.CreateRequest<Object, GetCameraStreamReply>("GET", "/grpc/camera/image", null);
            }
            catch (Exception e)
            {
                return new GetCameraStreamReply()
                {
                    Status = new PublicReply()
                    {
                        Code = ReplyCodeType.ErrUnknown,
                        Msg = e.ToString(),
                    }
                };
            }
        }
        /// <summary>
        /// POST with no body; the reply status is the only result.
        /// </summary>
        public PublicReply Init()
        {
            try {
                return this.CreateRequest<Object, PublicReply>("POST", "/grpc/init", null);
            }
            catch (Exception e)
            {
                return new PublicReply
                {
                    Code = ReplyCodeType.ErrUnknown,
                    Msg = e.ToString(),
                };
            }
        }
        /// <summary>
        /// Shares "/grpc/performance/mode" with GetPerformanceMode; POST writes the setting and GET
        /// reads it.
        /// </summary>
        public PublicReply SetPerformanceMode(SetPerformanceModeRequest body)
        {
            try {
                return this.CreateRequest<SetPerformanceModeRequest, PublicReply>("POST", "/grpc/performance/mode", body);
            }
            catch (Exception e)
            {
                return new PublicReply
                {
                    Code = ReplyCodeType.ErrUnknown,
                    Msg = e.ToString(),
                };
            }
        }
        /// <summary>
        /// GET on the same path SetPerformanceMode posts to.
        /// </summary>
        public GetPerformanceModeReply GetPerformanceMode()
        {
            try {
                return this.CreateRequest<Object, GetPerformanceModeReply>("GET", "/grpc/performance/mode", null);
            }
            catch (Exception e)
            {
                return new GetPerformanceModeReply()
                {
                    Status = new PublicReply()
                    {
                        Code = ReplyCodeType.ErrUnknown,
                        Msg = e.ToString(),
                    }
                };
            }
        }
        /// <summary>
        /// Paired with GetLocalSyncGroupInfo, which reads from ".../get/..." while this writes to
        /// ".../set/...".
        /// </summary>
        public PublicReply SetLocalSyncGroupInfo(SetLocalSyncGroupInfoRequest body)
        {
            try {
                return this.CreateRequest<SetLocalSyncGroupInfoRequest, PublicReply>("POST", "/grpc/set/local/sync/group/info", body);
            }
            catch (Exception e)
            {
                return new PublicReply
                {
                    Code = ReplyCodeType.ErrUnknown,
                    Msg = e.ToString(),
                };
            }
        }
        /// <summary>
        /// GET on "/grpc/study/data"; SetStudyData posts to the same path.
        /// </summary>
        public GetStudyDataReply GetStudyData()
        {
            try {
                return this.CreateRequest<Object, GetStudyDataReply>("GET", "/grpc/study/data", null);
            }
            catch (Exception e)
            {
                return new GetStudyDataReply()
                {
                    Status = new PublicReply()
                    {
                        Code = ReplyCodeType.ErrUnknown,
                        Msg = e.ToString(),
                    }
                };
            }
        }
        /// <summary>
        /// POST on the same path GetStudyData reads, carrying the study data body.
        /// </summary>
        public PublicReply SetStudyData(SetStudyDataRequest body)
        {
            try {
                return this.CreateRequest<SetStudyDataRequest, PublicReply>("POST", "/grpc/study/data", body);
            }
            catch (Exception e)
            {
                return new PublicReply
                {
                    Code = ReplyCodeType.ErrUnknown,
                    Msg = e.ToString(),
                };
            }
        }
    }
}
