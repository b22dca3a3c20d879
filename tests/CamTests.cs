using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace WebCam.Tests
{
    /// <summary>
    /// Drives frmWebCam as a person would. The stand-in cameras fill their frames with SteelBlue
    /// (the first) and IndianRed (the second) and offer 640x480 and 320x240.
    /// </summary>
    public class CamTests
    {
        public CamTests()
        {
            Environment.SetEnvironmentVariable("WEBCAM_CAMERAS", "Camera 1;Camera 2");
            // A control set from the capture thread then throws there.
            Control.CheckForIllegalCrossThreadCalls = true;
        }

        /// <summary>
        /// The frame that Dirigir saw when it made its choice, and how often the dialog raised Closed.
        /// </summary>
        static Image visto;
        static int fechados;

        [Fact]
        public void ExisteCamera_SoComCameras()
        {
            Assert.True(new Cam().ExisteCamera());
            Environment.SetEnvironmentVariable("WEBCAM_CAMERAS", null);
            Assert.False(new Cam().ExisteCamera());
        }

        [Fact]
        public void BuscarFoto_OkDevolveBmp_SairDevolveNull()
        {
            Cam cam = new Cam();
            Bitmap foto = Foto(Dirigir(() => BuscarFoto(cam), -1, -1, "btoOk"));
            Assert.Equal(new Size(640, 480), foto.Size);
            Cor(Color.SteelBlue, foto);
            // A frame that was shown and replaced is disposed.
            Assert.Throws<ArgumentException>(() => visto.Width);
            Assert.Null(Dirigir(() => BuscarFoto(cam), -1, -1, "btoSair"));
            Assert.Equal(1, fechados);
        }

        [Fact]
        public void BuscarFoto2_OkDevolveImage()
        {
            Image foto = Dirigir(() => new Cam().BuscarFoto2("Mudar de WebCam:", "Resolução:", "OK", "Sair"), -1, -1, "btoOk");
            Assert.Equal(new Size(640, 480), foto.Size);
        }

        [Fact]
        public void TrocarCamera_FotoDaCameraEscolhida()
        {
            Cor(Color.IndianRed, Foto(Dirigir(() => BuscarFoto(new Cam()), 1, -1, "btoOk")));
        }

        [Fact]
        public void TrocarResolucao_FotoNoTamanhoEscolhido()
        {
            Assert.Equal(new Size(320, 240), Foto(Dirigir(() => BuscarFoto(new Cam()), -1, 1, "btoOk")).Size);
        }

        [Fact]
        public void FinishCam_SoDepoisDeBuscarFoto()
        {
            Cam cam = new Cam();
            Assert.False(cam.FinishCam());
            Dirigir(() => BuscarFoto(cam), -1, -1, "btoSair");
            Assert.True(cam.FinishCam());
        }

        [Fact]
        public void EscolhaLembrada_SoComAsSubchavesDoPrograma()
        {
            Dirigir(() => BuscarFoto(new Cam()), 1, 1, "btoOk");
            Assert.Equal(0, Utils.CameraPadrao());
            Assert.Equal(0, Utils.ResolucaoPadrao());

            // The calling program creates the parent subkeys.
            Registry.CurrentUser.CreateSubKey(@"Software\Brimeno\TopAcesso").Close();
            try
            {
                Dirigir(() => BuscarFoto(new Cam()), 1, 1, "btoOk");
                Assert.Equal(1, Utils.CameraPadrao());
                Assert.Equal(1, Utils.ResolucaoPadrao());

                Bitmap foto = Foto(Dirigir(() => BuscarFoto(new Cam()), -1, -1, "btoOk"));
                Assert.Equal(new Size(320, 240), foto.Size);
                Cor(Color.IndianRed, foto);
            }
            finally
            {
                Registry.CurrentUser.DeleteSubKeyTree(@"Software\Brimeno\TopAcesso");
                Registry.CurrentUser.DeleteSubKey(@"Software\Brimeno");
            }
        }

        static byte[] BuscarFoto(Cam cam)
        {
            return cam.BuscarFoto("Mudar de WebCam:", "Resolução:", "OK", "Sair");
        }

        /// <summary>
        /// Runs the call with a timer that waits for a frame in the open dialog, picks the camera
        /// and resolution indexes (-1 leaves them), waits for a frame after that and clicks the
        /// button. After 10 s without a frame it goes on, so a broken dialog fails instead of hanging.
        /// </summary>
        static T Dirigir<T>(Func<T> chamada, int camera, int resolucao, string botao)
        {
            visto = null;
            fechados = 0;
            bool escolhido = false;
            int espera = 0;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                frmWebCam form = Application.OpenForms.OfType<frmWebCam>().FirstOrDefault(f => f.Visible);
                if (form == null)
                    return;
                Image quadro = ((PictureBox)form.Controls.Find("picCapture", true)[0]).Image;
                if ((quadro == null || quadro == visto) && ++espera < 100)
                    return;
                if (!escolhido)
                {
                    if (camera >= 0)
                        ((ComboBox)form.Controls.Find("cmbCameras", true)[0]).SelectedIndex = camera;
                    if (resolucao >= 0)
                        ((ComboBox)form.Controls.Find("cmbResolucao", true)[0]).SelectedIndex = resolucao;
                    visto = ((PictureBox)form.Controls.Find("picCapture", true)[0]).Image;
                    escolhido = true;
                    return;
                }
                timer.Stop();
                form.Closed += delegate { fechados++; };
                ((Button)form.Controls.Find(botao, true)[0]).PerformClick();
            };
            timer.Start();
            try
            {
                return chamada();
            }
            finally
            {
                timer.Dispose();
            }
        }

        static Bitmap Foto(byte[] bmp)
        {
            Assert.Equal("BM", new string(new[] { (char)bmp[0], (char)bmp[1] }));
            return new Bitmap(new MemoryStream(bmp));
        }

        static void Cor(Color esperada, Bitmap foto)
        {
            Assert.Equal(esperada.ToArgb() & 0xFFFFFF, foto.GetPixel(0, 0).ToArgb() & 0xFFFFFF);
        }
    }
}
