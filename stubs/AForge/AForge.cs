// Stand-in for AForge.Video and AForge.Video.DirectShow: DirectShow and the cameras behind it are
// a Windows host and devices that this machine lacks. Only the members that WebCam calls are here.
// The cameras are named by the environment variable WEBCAM_CAMERAS, separated by ';' (unset or
// empty: no camera). Camera i offers 640x480 and 320x240 and, once started, draws a few frames a
// second on its own thread, filled with a colour of its own (SteelBlue, IndianRed, SeaGreen,
// Goldenrod, then again) and with its name on them.
using System;
using System.Drawing;
using System.Threading;

namespace AForge.Video
{
    public delegate void NewFrameEventHandler(object sender, NewFrameEventArgs eventArgs);

    public class NewFrameEventArgs : EventArgs
    {
        public NewFrameEventArgs(Bitmap frame)
        {
            this.Frame = frame;
        }

        public Bitmap Frame { get; private set; }
    }
}

namespace AForge.Video.DirectShow
{
    public static class FilterCategory
    {
        public static readonly Guid VideoInputDevice = new Guid("860BB310-5D01-11D0-BD3B-00A0C911CE86");
    }

    public class FilterInfo
    {
        public string Name { get; set; }
        public string MonikerString { get; set; }
    }

    public class FilterInfoCollection
    {
        readonly FilterInfo[] filtros;

        public FilterInfoCollection(Guid category)
        {
            string[] nomes = category == FilterCategory.VideoInputDevice
                ? (Environment.GetEnvironmentVariable("WEBCAM_CAMERAS") ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
                : new string[0];
            this.filtros = new FilterInfo[nomes.Length];
            for (int i = 0; i < nomes.Length; i++)
                this.filtros[i] = new FilterInfo { Name = nomes[i], MonikerString = i + ":" + nomes[i] };
        }

        public int Count
        {
            get { return this.filtros.Length; }
        }

        public FilterInfo this[int index]
        {
            get { return this.filtros[index]; }
        }
    }

    public class VideoCapabilities
    {
        public Size FrameSize { get; set; }
    }

    public class VideoCaptureDevice
    {
        static readonly Color[] Cores = { Color.SteelBlue, Color.IndianRed, Color.SeaGreen, Color.Goldenrod };

        readonly Color cor;
        readonly string nome;
        Thread thread;
        volatile bool parar;

        public event NewFrameEventHandler NewFrame;

        public VideoCaptureDevice(string deviceMoniker)
        {
            string[] partes = deviceMoniker.Split(new[] { ':' }, 2);
            this.cor = Cores[int.Parse(partes[0]) % Cores.Length];
            this.nome = partes[1];
            this.VideoCapabilities = new[]
            {
                new VideoCapabilities { FrameSize = new Size(640, 480) },
                new VideoCapabilities { FrameSize = new Size(320, 240) }
            };
        }

        public VideoCapabilities[] VideoCapabilities { get; private set; }

        public VideoCapabilities VideoResolution { get; set; }

        public bool IsRunning
        {
            get { return this.thread != null && this.thread.IsAlive; }
        }

        public void Start()
        {
            if (this.IsRunning)
                return;
            this.parar = false;
            // Like a device, it keeps the resolution that it was started with.
            Size tamanho = this.VideoResolution.FrameSize;
            this.thread = new Thread(() => this.Capturar(tamanho)) { IsBackground = true };
            this.thread.Start();
        }

        public void SignalToStop()
        {
            this.parar = true;
        }

        public void Stop()
        {
            this.SignalToStop();
            if (this.thread != null)
                this.thread.Join();
        }

        void Capturar(Size tamanho)
        {
            while (!this.parar)
            {
                using (Bitmap frame = new Bitmap(tamanho.Width, tamanho.Height))
                {
                    using (Graphics g = Graphics.FromImage(frame))
                    using (Font fonte = new Font(FontFamily.GenericSansSerif, 20))
                    {
                        g.Clear(this.cor);
                        g.DrawString(this.nome, fonte, Brushes.White, 20, tamanho.Height / 2);
                    }
                    NewFrameEventHandler handler = this.NewFrame;
                    if (handler != null)
                        handler(this, new NewFrameEventArgs(frame));
                }
                Thread.Sleep(200);
            }
        }
    }
}
