/*
 * Hosts a fixed-size window where the user picks a camera and its resolution and frame rate from a
 * local SDK service over HTTP, and places the four corners of the recognition area on a live
 * picture. The constructor chooses the service address. The Load event starts a background thread
 * that loads the camera list and area once and then polls frames. The select boxes, Save button
 * and settings icon call the service when the user acts, and background work reaches the controls
 * through Invoke. selectedCamera and cameraMap keep the state of the last list load, and
 * OpenCamera compares the boxes against it to see what changed.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using EvdaRen.CyraTroAiSDK.Plugin.API.Client;
using System.IO;
using System.Threading.Tasks;
using EvdaRen.CyraTroAiSDK.Plugin.API.Model;
using EvdaRen.CyraTroAiSDK.Plugin.Util;
using Image = System.Drawing.Image;
using System.Collections.Generic;
using EvdaRen.CyraTroAiSDK.Plugin.Component;
using EvdaRen.CyraTroAiSDK.Plugin.Properties;
using EvdaRen.CyraTroAiSDK.Plugin.Window.HostPortSetting;

namespace EvdaRen.CyraTroAiSDK.Plugin.Window.CameraAreaSetting
{
    public class CameraArea : System.Windows.Forms.Form
    {
        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                cp.ExStyle |= 0x02000000; // 允许双缓冲
                return cp;
            }
        }

        /// <summary>
        /// Client for the SDK service; every load, open and save reads this field at call time, so
        /// replacing it switches all later requests to the new address.
        /// </summary>
        HttpClient sdkApi;

        /// <summary>
        /// 当前相机信息
        /// </summary>
        readonly Dictionary<string, CameraInfoCache> cameraMap = new Dictionary<string, CameraInfoCache>();
        /// <summary>
        /// Camera the service last reported as selected, with its chosen support info; it stays an
        /// empty cache until a list load whose reply names a selected camera replaces it.
        /// </summary>
        CameraInfoCache selectedCamera = new CameraInfoCache();

        /// <summary>
        /// When set, the matching SelectedValueChanged handler skips OpenCamera; LoadCameraList
        /// raises both flags while it refills the boxes and lowers them in its finally block.
        /// </summary>
        private bool disabledCameraSelectBoxChangeEvent;
        private bool disabledCameraSupportInfoSelectBoxChangeEvent;
        /// <summary>
        /// Thread running TimerExecute; its frame loop repeats for as long as this thread is alive.
        /// </summary>
        private Thread loadCameraImageThread;
        /// <summary>
        /// Parameterless delegate used to hand lambdas to Control.Invoke.
        /// </summary>
        private delegate void LoadFunc();

        private System.ComponentModel.IContainer components = null;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.SplitContainer SplitBox;
        private System.Windows.Forms.Label CameraInfoLabel;
        private EvdaRen.CyraTroAiSDK.Plugin.Component.DownSelectBox CameraSelectBox;
        private System.Windows.Forms.Button SaveBtn;
        private EvdaRen.CyraTroAiSDK.Plugin.Component.Icon SettingIconBox;
        private System.Windows.Forms.Button NoneBtn;
        private EvdaRen.CyraTroAiSDK.Plugin.Component.CameraImageBox CameraImageBox;
        private EvdaRen.CyraTroAiSDK.Plugin.Component.MsgBox MessageBox;
        private EvdaRen.CyraTroAiSDK.Plugin.Component.DownSelectBox CameraSupportInfoSelectBox;


        public CameraArea()
        {
            InitializeComponent();

            // 连接sdk对应的API服务端
            var pluginPorts = new int[] { 3001, 4001, 5001, 5002 };
            var sdkPorts = ProcessUtil.GetProcessNamePorts("yutooaisdk", pluginPorts);
            if (sdkPorts == null || sdkPorts.Length == 0)
            {
                sdkPorts = ProcessUtil.GetProcessNamePorts("cyratro_ai_x86", pluginPorts);
            }
            var host = "127.0.0.1";
            var port = "8787";
            if (sdkPorts != null && sdkPorts.Length != 0)
            {
                port = string.Format("{0}", sdkPorts[0]);
            }
            this.sdkApi = new HttpClient(host, port);

        }

        public CameraArea(Dictionary<string, string> flags)
        {
            // A missing -h or -p key leaves that value null, and it is passed to HttpClient as is.
            flags.TryGetValue("-h", out var host);
            flags.TryGetValue("-p", out var port);
            this.sdkApi = new HttpClient(host, port);

            InitializeComponent();
        }

        /// <summary>
        /// 加载相机画面
        /// </summary>
        /// <param name="asyncCall"></param>
        private void LoadCameraImage(bool asyncCall = false)
        {
            // The HTTP request runs on the calling thread; when asyncCall is true, only the
            // control updates below go through Invoke.
            GetCameraStreamReply reply = sdkApi.GetCameraImage();

            // Empty image data returns before the status is read, so the box keeps its last frame
            // and no error is shown.
            if (string.IsNullOrEmpty(reply.ImgDataBase64))
            {
                // 没有文件数据忽略
                return;
            }
            if (asyncCall)
            {
                // Invoke blocks this thread until the UI thread has run the lambda, so frames from
                // the polling loop are applied one at a time in fetch order.
                this.Invoke(new LoadFunc(() => {
                    if (reply.Status.Code != ReplyCodeType.Success)
                    {
                        CameraImageBox.Image = null;
                        MessageBox.Error(reply.Status.Msg, 2000);
                        return;
                    }
                    // The stream is left open because an image made by Image.FromStream keeps
                    // reading from its stream for as long as the image lives.
                    var buff = new MemoryStream(reply.ImgData);
                    CameraImageBox.Image = Image.FromStream(buff);
                }));
            }
            else
            {
                if (reply.Status.Code != ReplyCodeType.Success)
                {
                    CameraImageBox.Image = null;
                    MessageBox.Error(reply.Status.Msg, 2000);
                    return;
                }
                var buff = new MemoryStream(reply.ImgData);
                CameraImageBox.Image = Image.FromStream(buff);
            }
        }

        /// <summary>
        /// 加载相机识别区域
        /// </summary>
        /// <param name="asyncCall"></param>
        private void LoadCameraArea(bool asyncCall = false)
        {
            var reply = sdkApi.GetCameraArea();
            if (asyncCall)
            {
                this.Invoke(new LoadFunc(() => {
                    if (reply.Status.Code != ReplyCodeType.Success)
                    {
                        CameraInfoLabel.Text = "";
                        MessageBox.Error(reply.Status.Msg, 2000);
                        return;
                    }
                    CameraInfoLabel.Text = "相机信息：" + reply.CameraDescription;
                    CameraImageBox.ImageSize = new Size(reply.TotalWidth, reply.TotalHeight);
                    var cameraAreaInfo = reply.CameraAreaInfo;
                    // The corners go to MovePoints unchanged, in the order left-top, right-top,
                    // right-bottom, left-bottom; SaveBtn_Click reads them back by index in this
                    // same order.
                    Point[] points = new Point[] {
                        new Point(cameraAreaInfo.LeftTopX, cameraAreaInfo.LeftTopY),
                        new Point(cameraAreaInfo.RightTopX, cameraAreaInfo.RightTopY),
                        new Point(cameraAreaInfo.RightBottomX, cameraAreaInfo.RightBottomY),
                        new Point(cameraAreaInfo.LeftBottomX,cameraAreaInfo.LeftBottomY),
                    };
                    CameraImageBox.MovePoints = points;
                }));
            }
            else
            {
                // Same steps as the Invoke branch, run directly on the calling thread, which then
                // has to be the UI thread because the controls are touched here.
                if (reply.Status.Code != ReplyCodeType.Success)
                {
                    CameraInfoLabel.Text = "";
                    MessageBox.Error(reply.Status.Msg, 2000);
                    return;
                }
                CameraInfoLabel.Text = "相机信息：" + reply.CameraDescription;
                CameraImageBox.ImageSize = new Size(reply.TotalWidth, reply.TotalHeight);
                var cameraAreaInfo = reply.CameraAreaInfo;
                Point[] points = new Point[] {
                    new Point(cameraAreaInfo.LeftTopX, cameraAreaInfo.LeftTopY),
                    new Point(cameraAreaInfo.RightTopX, cameraAreaInfo.RightTopY),
                    new Point(cameraAreaInfo.RightBottomX, cameraAreaInfo.RightBottomY),
                    new Point(cameraAreaInfo.LeftBottomX,cameraAreaInfo.LeftBottomY),
                };
                CameraImageBox.MovePoints = points;
            }

        }

        /// <summary>
        /// 加载相机列表
        /// </summary>
        /// <param name="asyncCall"></param>
        private void LoadCameraList(bool asyncCall = false)
        {
            // Both flags are raised before the request, so clearing the boxes and assigning
            // SelectedItem below do not fire OpenCamera. Invoke is synchronous, so the flags stay
            // raised until the UI work has finished, and finally lowers them even after an error
            // or an early return.
            this.disabledCameraSelectBoxChangeEvent = true;
            this.disabledCameraSupportInfoSelectBoxChangeEvent = true;
            try
            {
                GetCameraListReply reply = sdkApi.GetCameraList();
                if (asyncCall)
                {
                    this.Invoke(new LoadFunc(() => {
                        // 当请求失败时
                        if (reply.Status.Code != ReplyCodeType.Success)
                        {
                            MessageBox.Error(reply.Status.Msg, 2000);
                            return;
                        }
                        MessageBox.Success(reply.Status.Msg, 2000);

                        // 初始化
                        cameraMap.Clear();
                        selectedCamera = new CameraInfoCache();

                        CameraSelectBox.Items.Clear();
                        CameraSelectBox.SelectedItem = string.Empty;
                        CameraSupportInfoSelectBox.Items.Clear();
                        CameraSupportInfoSelectBox.SelectedItem = string.Empty;

                        // selCam starts from the reply's selected camera and is replaced by the
                        // listed camera with the same Key. For example, with cameras A and B
                        // listed and B selected, selCam becomes B's list entry, and both keys go
                        // into the box and into cameraMap.
                        var selCam = new CameraInfoCache(reply.SelectedCamera);
                        foreach (var camera in reply.CameraList)
                        {
                            var cache = new CameraInfoCache(camera);
                            if (cache.Key == selCam.Key)
                            {
                                selCam = new CameraInfoCache(cache);
                            }
                            CameraSelectBox.Items.Add(cache.Key);
                            // Dictionary.Add throws on a duplicate Key; the catch below shows that
                            // message, and the cameras after it are not added.
                            cameraMap.Add(cache.Key, cache);
                        }

                        // 设置默认显示
                        if (reply.SelectedCamera != null)
                        {
                            // This runs only when the reply names a selected camera. Otherwise
                            // selectedCamera stays the empty cache set above and both boxes are
                            // left with no selection. The support box is filled only from selCam's
                            // SupportInfoCacheMap.
                            selCam.SupportInfoCache = new CameraSupportInfoCache(reply.SelectedCamera.SupportInfo);

                            // 设置相机支持信息列表
                            foreach (var supportInfoCache in selCam.SupportInfoCacheMap)
                            {
                                CameraSupportInfoSelectBox.Items.Add(supportInfoCache.Value.Key);
                            }
                            selectedCamera = selCam;
                            // These assignments happen while the flags are still raised, so
                            // showing the service's own selection does not send it back as a new
                            // OpenCamera request.
                            CameraSelectBox.SelectedItem = selectedCamera.Key;
                            CameraSupportInfoSelectBox.SelectedItem = selectedCamera.SupportInfoCache.Key;
                        }

                    }));
                }
                else
                {
                    // 当请求失败时
                    if (reply.Status.Code != ReplyCodeType.Success)
                    {
                        MessageBox.Error(reply.Status.Msg, 2000);
                        return;
                    }
                    // Same steps as the Invoke branch; CameraSelectBox_DropDown and the settings
                    // dialog reach this path from the UI thread.
                    MessageBox.Success(reply.Status.Msg, 2000);

                    // 初始化
                    cameraMap.Clear();
                    selectedCamera = new CameraInfoCache();

                    CameraSelectBox.Items.Clear();
                    CameraSelectBox.SelectedItem = string.Empty;
                    CameraSupportInfoSelectBox.Items.Clear();
                    CameraSupportInfoSelectBox.SelectedItem = string.Empty;

                    var selCam = new CameraInfoCache(reply.SelectedCamera);
                    foreach (var camera in reply.CameraList)
                    {
                        var cache = new CameraInfoCache(camera);
                        if (cache.Key == selCam.Key)
                        {
                            selCam = new CameraInfoCache(cache);
                        }
                        CameraSelectBox.Items.Add(cache.Key);
                        cameraMap.Add(cache.Key, cache);
                    }

                    // 设置默认显示
                    if (reply.SelectedCamera != null)
                    {
                        selCam.SupportInfoCache = new CameraSupportInfoCache(reply.SelectedCamera.SupportInfo);

                        // 设置相机支持信息列表
                        foreach (var supportInfoCache in selCam.SupportInfoCacheMap)
                        {
                            CameraSupportInfoSelectBox.Items.Add(supportInfoCache.Value.Key);
                        }
                        selectedCamera = selCam;
                        CameraSelectBox.SelectedItem = selectedCamera.Key;
                        CameraSupportInfoSelectBox.SelectedItem = selectedCamera.SupportInfoCache.Key;
                    }
                }



            }
            catch (Exception e)
            {
                // This catches failed requests as well as exceptions thrown inside the Invoke
                // lambda, which Invoke rethrows on this thread.
                MessageBox.Error(e.Message, 2000);
                return;
            }
            finally
            {
                this.disabledCameraSelectBoxChangeEvent = false;
                this.disabledCameraSupportInfoSelectBoxChangeEvent = false;
            }

        }

        /// <summary>
        /// 打开相机
        /// </summary>
        /// <param name="asyncCall"></param>
        private void OpenCamera(bool asyncCall = false)
        {

            // Compares the two boxes with selectedCamera, sends at most one OpenCamera request,
            // and on success reloads the list and area. A different camera is sent with width,
            // height and fps of 0. The same camera with a different resolution item is sent with
            // that item's width, height and fps. When neither box differs, no request is made. For
            // example, if A is selected at 1280x720 and the box now shows B, B's Id is sent with
            // 0x0 at 0 fps.
            if (asyncCall)
            {
                this.Invoke(new LoadFunc(() => {
                    // 处理选项对应的相机ID和相机支持信息
                    long cameraId = 0;
                    CameraSupportInfo supportInfo = new CameraSupportInfo()
                    {
                        Width = 0,
                        Height = 0,
                        Fps = 0
                    };

                    var cameraKey = (string)CameraSelectBox.SelectedItem;

                    // 如果有设置相机信息
                    if (cameraKey != null && (cameraKey != this.selectedCamera.Key))
                    {
                        // 获取选项对应的相机信息
                        if (!this.cameraMap.TryGetValue(cameraKey, out var item))
                        {
                            MessageBox.Error("未查询到相机对应的ID", 2000);
                            return;
                        }
                        cameraId = item.Id;
                    }
                    else
                    {
                        // 只有对应的相机信息没有更改时才处理分辨率信息
                        var supportInfoKey = (string)CameraSupportInfoSelectBox.SelectedItem;
                        // A resolution change is looked at only when the camera box still shows
                        // selectedCamera, so changing both boxes at once sends only the new
                        // camera.
                        if (supportInfoKey != null && (supportInfoKey != this.selectedCamera.SupportInfoCache.Key))
                        {
                            if (!this.selectedCamera.SupportInfoCacheMap.TryGetValue(supportInfoKey, out var item))
                            {
                                MessageBox.Error("未查询到相机对应的分辨率", 2000);
                                return;
                            }

                            cameraId = this.selectedCamera.Id;

                            supportInfo = new CameraSupportInfo()
                            {
                                Width = item.Width,
                                Height = item.Height,
                                Fps = item.Fps
                            };
                        }
                        else
                        {
                            return;
                        }

                    }

                    // 打开相机并设置相机
                    var reply = sdkApi.OpenCamera(new OpenCameraRequest()
                    {
                        SelectedCamera = new CameraInfo()
                        {
                            Id = cameraId,
                            SupportInfo = supportInfo
                        }
                    });
                    // This reply is itself the status, unlike the loader replies, which carry a
                    // Status field.
                    if (reply.Code != ReplyCodeType.Success)
                    {
                        MessageBox.Error(reply.Msg, 2000);
                        return;
                    }
                    MessageBox.Success(reply.Msg, 2000);

                    // 重新调用下拉菜单加载方法
                    Task.Factory.StartNew(() => {
                        // The reload runs on a new task, and afterwards selectedCamera and both
                        // boxes follow what the service now reports, which is what the next
                        // comparison in this method uses.
                        LoadCameraList(true);
                        LoadCameraArea(true);
                    });

                }));
                return;
            }
            else
            {
                // 处理选项对应的相机ID和相机支持信息
                long cameraId = 0;
                // Synchronous copy of the Invoke branch above, for callers already on the UI
                // thread.
                CameraSupportInfo supportInfo = new CameraSupportInfo()
                {
                    Width = 0,
                    Height = 0,
                    Fps = 0
                };

                var cameraKey = (string)CameraSelectBox.SelectedItem;

                // 如果有设置相机信息
                if (cameraKey != null && (cameraKey != this.selectedCamera.Key))
                {
                    // 获取选项对应的相机信息
                    if (!this.cameraMap.TryGetValue(cameraKey, out var item))
                    {
                        MessageBox.Error("未查询到相机对应的ID", 2000);
                        return;
                    }
                    cameraId = item.Id;
                }
                else
                {
                    // 只有对应的相机信息没有更改时才处理分辨率信息
                    var supportInfoKey = (string)CameraSupportInfoSelectBox.SelectedItem;
                    if (supportInfoKey != null && (supportInfoKey != this.selectedCamera.SupportInfoCache.Key))
                    {
                        if (!this.selectedCamera.SupportInfoCacheMap.TryGetValue(supportInfoKey, out var item))
                        {
                            MessageBox.Error("未查询到相机对应的分辨率", 2000);
                            return;
                        }

                        cameraId = this.selectedCamera.Id;

                        supportInfo = new CameraSupportInfo()
                        {
                            Width = item.Width,
                            Height = item.Height,
                            Fps = item.Fps
                        };
                    }
                    else
                    {
                        return;
                    }

                }
                // 打开相机并设置相机
                var reply = sdkApi.OpenCamera(new OpenCameraRequest()
                {
                    SelectedCamera = new CameraInfo()
                    {
                        Id = cameraId,
                        SupportInfo = supportInfo
                    }
                });
                if (reply.Code != ReplyCodeType.Success)
                {
                    MessageBox.Error(reply.Msg, 2000);
                    return;
                }
                MessageBox.Success(reply.Msg, 2000);

                // 重新调用下拉菜单加载方法
                Task.Factory.StartNew(() => {
                    LoadCameraList(true);
                    LoadCameraArea(true);
                });
            }
        }

        /// <summary>
        /// 执行画面刷新
        /// </summary>
        private void TimerExecute()
        {
            try
            {
                // 初始化加载一次
                Task.Factory.StartNew(() => {
                    // The first list and area load runs on its own task, so frame polling starts
                    // without waiting for it.
                    LoadCameraList(true);
                    LoadCameraArea(true);
                });

                // This condition is always true while the loop runs on that same thread, so the
                // loop only ends when CameraArea_FormClosing calls Abort, or on a failure once the
                // form is disposed; the exception is logged by the catch below.
                while (this.loadCameraImageThread.IsAlive)
                {
                    try
                    {
                        LoadCameraImage(true);
                    }
                    catch (Exception ex) when (!this.IsDisposed)
                    {
                        // A frame that fails, such as one that is no image, is only logged, and the
                        // next one is fetched.
                        Console.WriteLine(ex);
                    }
                    // The wait between frames follows the selected camera's frame rate: 30 fps
                    // gives 1000/30 = 33 ms, and a zero rate, a missing cache or no selection
                    // falls back to 40 ms. Integer division gives 0 ms for rates above 1000.
                    if (this.selectedCamera?.SupportInfoCache?.Fps is long fps && fps > 0)
                    {
                        System.Threading.Thread.Sleep(1000 / (int)fps);
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(40); //采样间隔40毫秒 (1秒25帧)
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }

        private void CameraArea_Load(object sender, EventArgs e)
        {
            // 设置消息框为空
            this.CameraInfoLabel.Text = "";
            this.MessageBox.Text = "";

            // 开始画面刷新
            this.loadCameraImageThread = new Thread(this.TimerExecute);
            this.loadCameraImageThread.Start();
        }

        private void CameraArea_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 结束画面刷新
            this.loadCameraImageThread.Abort();
        }

        /// <summary>
        /// Skipped while LoadCameraList refills the box. Otherwise OpenCamera runs on a task and
        /// reaches the controls through Invoke. Focus then moves to NoneBtn, so the select box does
        /// not keep keyboard focus.
        /// </summary>
        private void CameraSelectBox_SelectedValueChanged(object sender, EventArgs e)
        {
            if (!this.disabledCameraSelectBoxChangeEvent)
            {
                // 相机发送变化
                Task.Factory.StartNew(() => {
                    OpenCamera(true);
                });
            }
            this.NoneBtn.Focus();
        }

        /// <summary>
        /// Same handling as the camera box, for the box that lists resolution and frame rate
        /// options.
        /// </summary>
        private void CameraSupportInfoSelectBox_SelectedValueChanged(object sender, EventArgs e)
        {
            if (!this.disabledCameraSupportInfoSelectBoxChangeEvent)
            {
                // 相机发送变化
                Task.Factory.StartNew(() => {
                    OpenCamera(true);
                });
            }
            this.NoneBtn.Focus();
        }

        /// <summary>
        /// Reloads the list on the UI thread each time the box opens, so it shows the cameras the
        /// service reports now; the raised flags keep the refill from reopening the camera.
        /// </summary>
        private void CameraSelectBox_DropDown(object sender, EventArgs e)
        {
            LoadCameraList();
        }

        /// <summary>
        /// Sends the four corner points from CameraImageBox, indexes 0 to 3 taken as left-top,
        /// right-top, right-bottom and left-bottom, matching the order LoadCameraArea sets. Points
        /// past the fourth are printed but not sent.
        /// </summary>
        private void SaveBtn_Click(object sender, EventArgs e)
        {
            this.NoneBtn.Focus();
            // 获取当前顺序
            Point[] points = CameraImageBox.MovePoints;
            // Before an area has loaded there are no points to send.
            if (points.Length < 4)
            {
                MessageBox.Error("未获取到识别区域", 2000);
                return;
            }
            // Coordinates go to the console, numbered from P1.
            Console.WriteLine("坐标信息：");
            for (int i = 0; i < points.Length; i++)
            {
                Console.WriteLine("P{0} X={1} Y={2}", i + 1, points[i].X, points[i].Y);
            }
            var reply = sdkApi.SetCameraArea(new SetCameraAreaRequest
            {
                CameraAreaInfo = new CameraAreaInfo()
                {
                    LeftTopX = points[0].X,
                    LeftTopY = points[0].Y,
                    RightTopX = points[1].X,
                    RightTopY = points[1].Y,
                    RightBottomX = points[2].X,
                    RightBottomY = points[2].Y,
                    LeftBottomX = points[3].X,
                    LeftBottomY = points[3].Y
                }
            });
            if (reply.Code != ReplyCodeType.Success)
            {
                MessageBox.Error(reply.Msg, 2000);
                return;
            }
            MessageBox.Success(reply.Msg, 2000);
        }


        /// <summary>
        /// Opens the host and port dialog filled with the current values. On confirm, the client is
        /// replaced and the list and area are reloaded on the UI thread, while the frame thread
        /// picks up the new client on its next fetch.
        /// </summary>
        private void SettingIconBox_Click(object sender, EventArgs e)
        {
            new HostPort(this.sdkApi.Host, this.sdkApi.Port)
            {
                TopMost = true,
                ConfirmBtnClick = (host, port) =>
                {
                    this.sdkApi = new HttpClient(host, port);
                    LoadCameraList();
                    LoadCameraArea();
                }
            }.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed 800x600 form: a horizontal split with an 80-pixel top panel for the
        /// select boxes, message line, settings icon and Save button, and a bottom panel filled by
        /// CameraImageBox, which starts with a 1920x1080 image size and no points.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CameraArea));
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.SplitBox = new System.Windows.Forms.SplitContainer();
            this.CameraSupportInfoSelectBox = new EvdaRen.CyraTroAiSDK.Plugin.Component.DownSelectBox();
            this.MessageBox = new EvdaRen.CyraTroAiSDK.Plugin.Component.MsgBox();
            this.SettingIconBox = new EvdaRen.CyraTroAiSDK.Plugin.Component.Icon();
            this.SaveBtn = new System.Windows.Forms.Button();
            this.CameraInfoLabel = new System.Windows.Forms.Label();
            this.CameraSelectBox = new EvdaRen.CyraTroAiSDK.Plugin.Component.DownSelectBox();
            this.NoneBtn = new System.Windows.Forms.Button();
            this.CameraImageBox = new EvdaRen.CyraTroAiSDK.Plugin.Component.CameraImageBox();
            ((System.ComponentModel.ISupportInitialize)(this.SplitBox)).BeginInit();
            this.SplitBox.Panel1.SuspendLayout();
            this.SplitBox.Panel2.SuspendLayout();
            this.SplitBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // SplitBox
            // 
            this.SplitBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SplitBox.Location = new System.Drawing.Point(0, 0);
            this.SplitBox.Margin = new System.Windows.Forms.Padding(0);
            this.SplitBox.Name = "SplitBox";
            this.SplitBox.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SplitBox.Panel1
            // 
            this.SplitBox.Panel1.BackColor = System.Drawing.Color.Transparent;
            this.SplitBox.Panel1.Controls.Add(this.CameraSupportInfoSelectBox);
            this.SplitBox.Panel1.Controls.Add(this.MessageBox);
            this.SplitBox.Panel1.Controls.Add(this.SettingIconBox);
            this.SplitBox.Panel1.Controls.Add(this.SaveBtn);
            this.SplitBox.Panel1.Controls.Add(this.CameraInfoLabel);
            this.SplitBox.Panel1.Controls.Add(this.CameraSelectBox);
            this.SplitBox.Panel1.Controls.Add(this.NoneBtn);
            this.SplitBox.Panel1MinSize = 80;
            // 
            // SplitBox.Panel2
            // 
            this.SplitBox.Panel2.BackColor = System.Drawing.Color.Transparent;
            this.SplitBox.Panel2.Controls.Add(this.CameraImageBox);
            this.SplitBox.Panel2MinSize = 470;
            this.SplitBox.Size = new System.Drawing.Size(784, 561);
            this.SplitBox.SplitterDistance = 80;
            this.SplitBox.SplitterWidth = 2;
            this.SplitBox.TabIndex = 6;
            // 
            // CameraSupportInfoSelectBox
            // 
            this.CameraSupportInfoSelectBox.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.CameraSupportInfoSelectBox.CausesValidation = false;
            this.CameraSupportInfoSelectBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.CameraSupportInfoSelectBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.CameraSupportInfoSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CameraSupportInfoSelectBox.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CameraSupportInfoSelectBox.FormattingEnabled = true;
            this.CameraSupportInfoSelectBox.ItemHeight = 44;
            this.CameraSupportInfoSelectBox.LightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(153)))), ((int)(((byte)(255)))));
            this.CameraSupportInfoSelectBox.Location = new System.Drawing.Point(280, 30);
            this.CameraSupportInfoSelectBox.Margin = new System.Windows.Forms.Padding(0);
            this.CameraSupportInfoSelectBox.Name = "CameraSupportInfoSelectBox";
            this.CameraSupportInfoSelectBox.Size = new System.Drawing.Size(248, 50);
            this.CameraSupportInfoSelectBox.TabIndex = 13;
            this.CameraSupportInfoSelectBox.SelectedValueChanged += new System.EventHandler(this.CameraSupportInfoSelectBox_SelectedValueChanged);
            // 
            // MessageBox
            // 
            this.MessageBox.AutoEllipsis = true;
            this.MessageBox.BackColor = System.Drawing.Color.Transparent;
            this.MessageBox.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MessageBox.Location = new System.Drawing.Point(96, 2);
            this.MessageBox.Margin = new System.Windows.Forms.Padding(0);
            this.MessageBox.Name = "MessageBox";
            this.MessageBox.Size = new System.Drawing.Size(599, 28);
            this.MessageBox.TabIndex = 1;
            this.MessageBox.Text = "消息提示框";
            this.MessageBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SettingIconBox
            // 
            this.SettingIconBox.ActivateIcon = EvdaRen.CyraTroAiSDK.Plugin.Properties.Resources.setting_blue;
            this.SettingIconBox.BackColor = System.Drawing.Color.Transparent;
            this.SettingIconBox.BackgroundImage = EvdaRen.CyraTroAiSDK.Plugin.Properties.Resources.setting;
            this.SettingIconBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.SettingIconBox.Location = new System.Drawing.Point(566, 34);
            this.SettingIconBox.Margin = new System.Windows.Forms.Padding(0);
            this.SettingIconBox.Name = "SettingIconBox";
            this.SettingIconBox.NormalIcon = EvdaRen.CyraTroAiSDK.Plugin.Properties.Resources.setting;
            this.SettingIconBox.Size = new System.Drawing.Size(35, 35);
            this.SettingIconBox.TabIndex = 11;
            this.SettingIconBox.TabStop = false;
            this.SettingIconBox.Click += new System.EventHandler(this.SettingIconBox_Click);
            // 
            // SaveBtn
            // 
            this.SaveBtn.BackColor = System.Drawing.Color.DodgerBlue;
            this.SaveBtn.FlatAppearance.BorderSize = 0;
            this.SaveBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SaveBtn.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SaveBtn.ForeColor = System.Drawing.Color.White;
            this.SaveBtn.Location = new System.Drawing.Point(639, 30);
            this.SaveBtn.Margin = new System.Windows.Forms.Padding(0);
            this.SaveBtn.Name = "SaveBtn";
            this.SaveBtn.Size = new System.Drawing.Size(122, 50);
            this.SaveBtn.TabIndex = 9;
            this.SaveBtn.Text = "保存";
            this.SaveBtn.UseVisualStyleBackColor = false;
            this.SaveBtn.Click += new System.EventHandler(this.SaveBtn_Click);
            // 
            // CameraInfoLabel
            // 
            this.CameraInfoLabel.AutoSize = true;
            this.CameraInfoLabel.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CameraInfoLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.CameraInfoLabel.Location = new System.Drawing.Point(3, 2);
            this.CameraInfoLabel.Margin = new System.Windows.Forms.Padding(0);
            this.CameraInfoLabel.Name = "CameraInfoLabel";
            this.CameraInfoLabel.Size = new System.Drawing.Size(93, 20);
            this.CameraInfoLabel.TabIndex = 0;
            this.CameraInfoLabel.Text = "相机信息：无";
            // 
            // CameraSelectBox
            // 
            this.CameraSelectBox.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.CameraSelectBox.CausesValidation = false;
            this.CameraSelectBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.CameraSelectBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.CameraSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CameraSelectBox.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CameraSelectBox.FormattingEnabled = true;
            this.CameraSelectBox.ItemHeight = 44;
            this.CameraSelectBox.LightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(153)))), ((int)(((byte)(255)))));
            this.CameraSelectBox.Location = new System.Drawing.Point(23, 30);
            this.CameraSelectBox.Margin = new System.Windows.Forms.Padding(0);
            this.CameraSelectBox.Name = "CameraSelectBox";
            this.CameraSelectBox.Size = new System.Drawing.Size(247, 50);
            this.CameraSelectBox.TabIndex = 10;
            this.CameraSelectBox.DropDown += new System.EventHandler(this.CameraSelectBox_DropDown);
            this.CameraSelectBox.SelectedValueChanged += new System.EventHandler(this.CameraSelectBox_SelectedValueChanged);
            // 
            // NoneBtn
            // 
            this.NoneBtn.FlatAppearance.BorderSize = 0;
            this.NoneBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.NoneBtn.ForeColor = System.Drawing.Color.Transparent;
            this.NoneBtn.Location = new System.Drawing.Point(118, 46);
            this.NoneBtn.Margin = new System.Windows.Forms.Padding(0);
            this.NoneBtn.Name = "NoneBtn";
            this.NoneBtn.Size = new System.Drawing.Size(75, 23);
            this.NoneBtn.TabIndex = 12;
            this.NoneBtn.UseVisualStyleBackColor = true;
            // 
            // CameraImageBox
            // 
            this.CameraImageBox.BackColor = System.Drawing.Color.White;
            this.CameraImageBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CameraImageBox.Image = null;
            this.CameraImageBox.ImageSize = new System.Drawing.Size(1920, 1080);
            this.CameraImageBox.Location = new System.Drawing.Point(0, 0);
            this.CameraImageBox.Margin = new System.Windows.Forms.Padding(0);
            this.CameraImageBox.MovePoints = new System.Drawing.Point[0];
            this.CameraImageBox.MovePointSize = 50u;
            this.CameraImageBox.Name = "CameraImageBox";
            this.CameraImageBox.Size = new System.Drawing.Size(784, 480);
            this.CameraImageBox.TabIndex = 1;
            // 
            // CameraArea
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.SplitBox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(800, 600);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "CameraArea";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "识别区域配置";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CameraArea_FormClosing);
            this.Load += new System.EventHandler(this.CameraArea_Load);
            this.SplitBox.Panel1.ResumeLayout(false);
            this.SplitBox.Panel1.PerformLayout();
            this.SplitBox.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitBox)).EndInit();
            this.SplitBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
