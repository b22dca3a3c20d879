using System;
using System.Drawing;
using System.Threading;
using AForge.Video;
using AForge.Video.DirectShow;
using System.Windows.Forms;

namespace WebCam
{
    public partial class frmWebCam : Form
    {
        #region Private fields
        PictureBox pic = null;
        VideoCaptureDevice videoSource;
        // The form's thread, where the frames are shown.
        SynchronizationContext contexto;

        #endregion Private fields

        /// <summary>
        /// p receives the chosen frame on OK. Cameras are listed in enumeration order, so the
        /// stored index follows that order.
        /// </summary>
        public frmWebCam(PictureBox p, string strcamera, string strresolucao, string strOK, string strcancelar)
        {
            this.InitializeComponent();

            pic = p;
            contexto = SynchronizationContext.Current;
            this.lblCamera.Text = strcamera;
            this.LblResolucao.Text = strresolucao;
            this.btoOk.Text = strOK;
            this.btoSair.Text = strcancelar;

            FilterInfoCollection Dispositivo = new FilterInfoCollection(FilterCategory.VideoInputDevice);

            for (int i = 0; i < Dispositivo.Count; i++)
            {
                cmbCameras.Items.Add(Dispositivo[i].Name);
            }
        }

        /// <summary>
        /// Abre uma tela de preview da camera
        /// </summary>
        /// <returns></returns>
        public bool AbriJanelaVisualizacao()
        {
            try
            {
                // Only the first open uses the stored index. Setting it raises
                // cmbCameras_SelectedIndexChanged, which runs this method again before the code
                // below. An index out of range, or no camera at all, throws and returns false.
                if (cmbCameras.SelectedIndex < 0)
                    cmbCameras.SelectedIndex = Utils.CameraPadrao();

                if (videoSource != null)
                {
                    videoSource.Stop();
                }

                FilterInfoCollection Dispositivo = new FilterInfoCollection(FilterCategory.VideoInputDevice);

                for (int i = 0; i < Dispositivo.Count; i++)
                {
                    // Matched by display name. With duplicate names the last one wins.
                    if (Dispositivo[i].Name == this.cmbCameras.Text)
                    {
                        videoSource = new VideoCaptureDevice(Dispositivo[i].MonikerString);
                    }
                }

                if (videoSource != null)
                {
                    videoSource.NewFrame += new NewFrameEventHandler(videoSource_NewFrame);
                    cmbResolucao.Items.Clear();
                    foreach (VideoCapabilities v in videoSource.VideoCapabilities)
                    {
                        cmbResolucao.Items.Add(v.FrameSize.Width.ToString() + "x" + v.FrameSize.Height.ToString());
                    }

                    // Raises cmbResolucao_SelectedIndexChanged, which stores the index and restarts
                    // the device. An out-of-range index throws and returns false.
                    cmbResolucao.SelectedIndex = Utils.ResolucaoPadrao();
                    // The combo items follow VideoCapabilities order, so the same index picks the
                    // same capability.
                    videoSource.VideoResolution = videoSource.VideoCapabilities[cmbResolucao.SelectedIndex];

                    videoSource.Start();
                    return true;
                }
                else
                    return false;

            }
            catch
            {
                return false;
            }

        }

        private void videoSource_NewFrame(object sender, NewFrameEventArgs e)
        {
            // Runs on the capture thread. AForge reuses the frame after the handler returns, so it
            // is cloned, and it is shown on the form's thread.
            Bitmap bitmap = (Bitmap)e.Frame.Clone();

            contexto.Post(delegate
            {
                Image anterior = picCapture.Image;
                picCapture.Image = bitmap;
                // The frame that OK handed on to pic is the caller's.
                if (anterior != null && anterior != pic.Image)
                    anterior.Dispose();
            }, null);
        }

        /// <summary>
        /// Carrega a imagem capturada para a picturebox que foi envio por parametro
        /// </summary>
        private void CapturarImagem()
        {
            // Null if no frame has arrived yet.
            pic.Image = picCapture.Image;
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            if (videoSource != null)
                if (videoSource.IsRunning)
                {
                    // SignalToStop does not wait for the capture thread to end.
                    videoSource.SignalToStop();
                    videoSource = null;
                }
        }

        private void btoOk_Click(object sender, EventArgs e)
        {
            CapturarImagem();
            // salva a camera padrão
            Utils.SalvarCameraPadrao(cmbCameras.SelectedIndex);
            Utils.SalvarResolucaoPadrao(cmbResolucao.SelectedIndex);
            // Setting DialogResult closes the modal dialog, and OnClosed then stops the device.
            DialogResult = DialogResult.OK;
        }

        private void btoSair_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmWebCam_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The form calls OnClosed, which stops the device, once a close goes ahead, on every
            // close path, including the OK and title-bar close paths.
        }

        private void frmWebCam_Activated(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized)
                this.WindowState = FormWindowState.Normal;
        }

        private void frmWebCam_Load(object sender, EventArgs e)
        {
        }

        private void cmbCameras_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.AbriJanelaVisualizacao();
        }

        private void cmbResolucao_SelectedIndexChanged(object sender, EventArgs e)
        {
            Utils.SalvarResolucaoPadrao(cmbResolucao.SelectedIndex);
            // The new resolution takes effect only after the restart.
            videoSource.VideoResolution = videoSource.VideoCapabilities[cmbResolucao.SelectedIndex];
            videoSource.Stop();
            videoSource.Start();
        }

        public void Finalizar()
        {
            // Stop waits for the capture thread to end. Closing the form has already signalled the
            // running device to stop and set it to null.
            if (videoSource != null)
                videoSource.Stop();
            videoSource = null;
        }
    }
}
