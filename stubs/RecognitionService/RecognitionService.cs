// Stand-in for the recognition service (the camera and AI engine), which cannot run here. It
// listens on 127.0.0.1, keeps its state in memory and answers the routes that the windows call
// with the project's own API models: virtual cameras whose frames it draws, the recognition area,
// and a local image study that loads the image files of a folder one at a time.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using EvdaRen.CyraTroAiSDK.Plugin.API.Model;
using Newtonsoft.Json;

namespace EvdaRen.CyraTroAiSDK.Plugin.Stubs
{
    public class RecognitionService
    {
        /// <summary>
        /// Time the study takes for one file.
        /// </summary>
        const int StudyPaceMs = 500;

        readonly HttpListener listener = new HttpListener();
        readonly List<CameraInfo> cameras = new List<CameraInfo>
        {
            NewCamera(1, "虚拟相机A", new CameraSupportInfo { Width = 640, Height = 480, Fps = 30 }, new CameraSupportInfo { Width = 1280, Height = 720, Fps = 15 }),
            NewCamera(2, "虚拟相机B", new CameraSupportInfo { Width = 800, Height = 600, Fps = 25 }, new CameraSupportInfo { Width = 320, Height = 240, Fps = 30 }),
        };
        /// <summary>
        /// Each camera's area, in frame coordinates of its current resolution.
        /// </summary>
        readonly Dictionary<long, CameraAreaInfo> areas = new Dictionary<long, CameraAreaInfo>();
        CameraInfo openCamera;
        long frameCount;

        readonly string studyFolder;
        List<string> studyFiles = new List<string>();
        int studied;
        int loaded;
        bool studying;
        /// <summary>
        /// Counts the starts, so that a study thread left from before a stop ends.
        /// </summary>
        int studyRun;

        public RecognitionService(int port, string studyFolder)
        {
            this.studyFolder = studyFolder;
            ListStudyFiles();
            listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
            listener.Prefixes.Add(string.Format("http://localhost:{0}/", port));
            // Each area starts as the frame less a tenth on every side.
            var inset = new CameraAreaInfo { LeftTopX = 1, LeftTopY = 1, RightTopX = 9, RightTopY = 1, RightBottomX = 9, RightBottomY = 9, LeftBottomX = 1, LeftBottomY = 9 };
            foreach (var camera in cameras)
            {
                var s = camera.SupportInfo;
                areas[camera.Id] = ScaleArea(inset, v => v * s.Width / 10, v => v * s.Height / 10);
            }
            openCamera = cameras[0];
        }

        static CameraInfo NewCamera(long id, string name, params CameraSupportInfo[] supportInfoList)
        {
            return new CameraInfo { Id = id, Name = name, SupportInfoList = supportInfoList.ToList(), SupportInfo = supportInfoList[0] };
        }

        public void Start()
        {
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try
                    {
                        context = listener.GetContext();
                    }
                    catch (Exception)
                    {
                        return;
                    }
                    ThreadPool.QueueUserWorkItem(_ => Handle(context));
                }
            }) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            lock (this)
            {
                studying = false;
            }
            listener.Close();
        }

        void Handle(HttpListenerContext context)
        {
            var body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
            object reply;
            lock (this)
            {
                switch (context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath)
                {
                    case "GET /grpc/camera/list":
                        reply = new GetCameraListReply { CameraList = cameras, SelectedCamera = openCamera, Status = Reply(ReplyCodeType.Success, "获取相机列表成功") };
                        break;
                    case "POST /grpc/camera/open":
                        reply = OpenCamera(OpenCameraRequest.FromJson(body).SelectedCamera);
                        break;
                    case "GET /grpc/camera/image":
                        reply = new GetCameraStreamReply { ImgData = DrawFrame(), Status = Reply(ReplyCodeType.Success, "") };
                        break;
                    case "GET /grpc/camera/area":
                        var s = openCamera.SupportInfo;
                        reply = new GetCameraAreaReply
                        {
                            CameraAreaInfo = areas[openCamera.Id],
                            TotalWidth = s.Width,
                            TotalHeight = s.Height,
                            CameraDescription = string.Format("{0} {1}x{2} {3}fps", openCamera.Name, s.Width, s.Height, s.Fps),
                            Status = Reply(ReplyCodeType.Success, "获取识别区域成功"),
                        };
                        break;
                    case "POST /grpc/camera/area":
                        areas[openCamera.Id] = JsonConvert.DeserializeObject<SetCameraAreaRequest>(body).CameraAreaInfo;
                        reply = Reply(ReplyCodeType.Success, "保存识别区域成功");
                        break;
                    case "POST /grpc/switch/local/image/study":
                        reply = SwitchStudy(JsonConvert.DeserializeObject<SwitchLocalImageStudyRequest>(body).Enable);
                        break;
                    case "GET /grpc/local/image/study/speed":
                        reply = studyFolder == null
                            ? new LocalImageStudySpeedReply { Status = NoStudyFolder() }
                            : new LocalImageStudySpeedReply
                            {
                                ScheduleInfo = new ScheduleInfo { Finished = studied, Total = studyFiles.Count },
                                HelpScheduleInfo = new ScheduleInfo { Finished = loaded, Total = studyFiles.Count },
                                Status = Reply(ReplyCodeType.Success, studying ? "学习中" : "未在学习"),
                            };
                        break;
                    default:
                        context.Response.StatusCode = 404;
                        context.Response.Close();
                        return;
                }
            }
            var bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(reply));
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        static PublicReply Reply(ReplyCodeType code, string msg)
        {
            return new PublicReply { Code = code, Msg = msg };
        }

        /// <summary>
        /// A camera id with a zero width, height and fps opens that camera at its current
        /// resolution; with a listed resolution it opens the camera at that one, and the area is
        /// scaled to the new frame size.
        /// </summary>
        PublicReply OpenCamera(CameraInfo selected)
        {
            var camera = cameras.Find(c => selected != null && c.Id == selected.Id);
            if (camera == null)
            {
                return Reply(ReplyCodeType.ErrCamera, "相机不存在");
            }
            var wanted = selected.SupportInfo;
            if (wanted != null && (wanted.Width != 0 || wanted.Height != 0 || wanted.Fps != 0))
            {
                var supportInfo = camera.SupportInfoList.Find(s => s.Width == wanted.Width && s.Height == wanted.Height && s.Fps == wanted.Fps);
                if (supportInfo == null)
                {
                    return Reply(ReplyCodeType.ErrParams, "相机不支持该分辨率");
                }
                var old = camera.SupportInfo;
                areas[camera.Id] = ScaleArea(areas[camera.Id], v => v * supportInfo.Width / old.Width, v => v * supportInfo.Height / old.Height);
                camera.SupportInfo = supportInfo;
            }
            openCamera = camera;
            return Reply(ReplyCodeType.Success, "打开相机成功");
        }

        static CameraAreaInfo ScaleArea(CameraAreaInfo a, Func<int, int> x, Func<int, int> y)
        {
            return new CameraAreaInfo
            {
                LeftTopX = x(a.LeftTopX), LeftTopY = y(a.LeftTopY),
                RightTopX = x(a.RightTopX), RightTopY = y(a.RightTopY),
                RightBottomX = x(a.RightBottomX), RightBottomY = y(a.RightBottomY),
                LeftBottomX = x(a.LeftBottomX), LeftBottomY = y(a.LeftBottomY),
            };
        }

        /// <summary>
        /// Draws the open camera's next frame, at its current resolution, as a JPEG.
        /// </summary>
        byte[] DrawFrame()
        {
            var s = openCamera.SupportInfo;
            frameCount++;
            using (var bitmap = new Bitmap(s.Width, s.Height))
            using (var gfx = Graphics.FromImage(bitmap))
            using (var font = new Font(FontFamily.GenericSansSerif, s.Height / 16f))
            using (var stream = new MemoryStream())
            {
                gfx.Clear(openCamera.Id == 1 ? Color.SteelBlue : Color.SeaGreen);
                var x = (int)(frameCount * 4 % s.Width);
                gfx.FillRectangle(Brushes.Orange, x, s.Height - s.Height / 8, s.Width / 10, s.Height / 10);
                gfx.DrawString(string.Format("{0}\n{1}x{2} {3}fps\n帧 {4}", openCamera.Name, s.Width, s.Height, s.Fps, frameCount), font, Brushes.White, s.Width / 20f, s.Height / 20f);
                bitmap.Save(stream, ImageFormat.Jpeg);
                return stream.ToArray();
            }
        }

        static PublicReply NoStudyFolder()
        {
            return Reply(ReplyCodeType.ErrParams, "没有可学习的图片目录");
        }

        /// <summary>
        /// Starting lists the folder's image files again when the last study has finished, and
        /// goes on where it stopped otherwise.
        /// </summary>
        PublicReply SwitchStudy(bool enable)
        {
            if (!enable)
            {
                studying = false;
                return Reply(ReplyCodeType.Success, "已停止学习");
            }
            if (studyFolder == null)
            {
                return NoStudyFolder();
            }
            if (!studying)
            {
                if (studied >= studyFiles.Count)
                {
                    ListStudyFiles();
                }
                studying = true;
                var run = ++studyRun;
                new Thread(() => Study(run)) { IsBackground = true }.Start();
            }
            return Reply(ReplyCodeType.Success, "已开始学习");
        }

        void ListStudyFiles()
        {
            if (studyFolder != null)
            {
                studyFiles = Directory.GetFiles(studyFolder)
                    .Where(f => new[] { ".jpg", ".jpeg", ".png", ".bmp" }.Contains(Path.GetExtension(f).ToLowerInvariant()))
                    .OrderBy(f => f).ToList();
            }
            studied = 0;
            loaded = 0;
        }

        /// <summary>
        /// Loads one file at a time at a steady pace; loaded counts the files that are images.
        /// </summary>
        void Study(int run)
        {
            while (true)
            {
                Thread.Sleep(StudyPaceMs);
                lock (this)
                {
                    if (run != studyRun || !studying)
                    {
                        return;
                    }
                    if (studied >= studyFiles.Count)
                    {
                        studying = false;
                        return;
                    }
                    try
                    {
                        using (Image.FromFile(studyFiles[studied]))
                        {
                            loaded++;
                        }
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine("{0}: {1}", studyFiles[studied], e.Message);
                    }
                    studied++;
                }
            }
        }

        static void Main(string[] args)
        {
            var port = args.Length > 0 ? int.Parse(args[0]) : 8787;
            new RecognitionService(port, args.Length > 1 ? args[1] : null).Start();
            Console.WriteLine("识别服务替身: http://127.0.0.1:{0}/", port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
