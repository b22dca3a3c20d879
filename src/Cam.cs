using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace WebCam
{
    /// <summary>
    /// COM clients reach this class only through ICamera, because no class interface is generated.
    /// BuscarFoto2 is not on ICamera, so only .NET callers see it.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class Cam : ICamera
    {
        /// <summary>
        /// Kept so FinishCam can stop the preview later. Only BuscarFoto sets it.
        /// </summary>
        frmWebCam web;

        /// <summary>
        /// Traz uma imagem da camara, retorna em bites[]
        /// </summary>
        /// <param name="lblCamera">ex: Mudar de WebCam:</param>
        /// <param name="lblResolucao">ex: Resolução:</param>
        /// <param name="lblOK">OK</param>
        /// <param name="lblcancelar">Cancelar</param>
        /// <returns></returns>
        public byte[] BuscarFoto(string lblCamera, string lblResolucao, string lblOK, string lblcancelar)
        {
            // Never shown on screen. The form copies the chosen frame into its Image on OK.
            PictureBox pic = new PictureBox();
            this.web = new frmWebCam(pic, lblCamera, lblResolucao, lblOK, lblcancelar);
            // The preview starts before ShowDialog, so frames appear as the dialog opens.
            web.AbriJanelaVisualizacao();
            if (web.ShowDialog() == DialogResult.OK)
            {
                MemoryStream memoryStream = new MemoryStream();
                pic.Image.Save(memoryStream, ImageFormat.Bmp);
                memoryStream.Close();

                // ToArray still works after Close, so the BMP bytes are returned here.
                return memoryStream.ToArray();
            }
            else
                return null;


        }

        /// <summary>
        /// Traz uma imagem da camara, retorna em Image
        /// </summary>
        /// <param name="lblCamera">ex: Mudar de WebCam:</param>
        /// <param name="lblResolucao">ex: Resolução:</param>
        /// <param name="lblOK">OK</param>
        /// <param name="lblcancelar">Cancelar</param>
        /// <returns>Image</returns>
        public Image BuscarFoto2(string lblCamera, string lblResolucao, string lblOK, string lblcancelar)
        {
            PictureBox pic = new PictureBox();
            // This local form is not stored in the field, so FinishCam cannot stop it.
            frmWebCam web = new frmWebCam(pic, lblCamera, lblResolucao, lblOK, lblcancelar);
            web.AbriJanelaVisualizacao();
            if (web.ShowDialog() == DialogResult.OK)
            {
                MemoryStream memoryStream = new MemoryStream();
                pic.Image.Save(memoryStream, ImageFormat.Bmp);
                memoryStream.Close();

                // Returns the frame bitmap itself, not the BMP encoded above.
                return pic.Image;
            }
            else
                return null;
        }

        /// <summary>
        /// Finaliza a camera Utilizar no final do processo
        /// </summary>
        /// <returns>True</returns>
        public bool FinishCam()
        {
            // False when BuscarFoto was never called on this instance.
            if (web != null)
            {
                web.Finalizar();
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Verifica se existe alguma camera instalada no micro
        /// </summary>
        /// <returns>True se existe</returns>
        public bool ExisteCamera()
        {
            try
            {
                // Any DirectShow enumeration failure counts as having no camera.
                AForge.Video.DirectShow.FilterInfoCollection Dispositivo = new AForge.Video.DirectShow.FilterInfoCollection(AForge.Video.DirectShow.FilterCategory.VideoInputDevice);

                return Dispositivo.Count > 0;
            }
            catch (Exception)
            {
                return false;
            }

        }
    }
}
