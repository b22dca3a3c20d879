/*
 * Checks that a camera exists, lets the user take a photo through the camera dialog, writes the
 * returned bytes to the path in args[0], then calls FinishCam.
 */
using System;
using System.IO;
using WebCam;

namespace Example
{
    /// <summary>
    /// Does a COM client's part through ICamera: args[0] is the BMP file to write.
    /// </summary>
    class Program
    {
        /// <summary>
        /// BuscarFoto shows a Windows Forms dialog, which needs a single-threaded apartment.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            ICamera camera = new Cam();
            bool existe = camera.ExisteCamera();
            Console.WriteLine("ExisteCamera: " + existe);
            if (!existe)
            {
                Console.WriteLine("No camera installed.");
                return;
            }

            // Blocks until the dialog closes; null means the exit button was pressed.
            byte[] foto = camera.BuscarFoto("Mudar de WebCam:", "Resolução:", "OK", "Sair");
            if (foto != null)
            {
                File.WriteAllBytes(args[0], foto);
                Console.WriteLine("Photo written to " + args[0] + " (" + foto.Length + " bytes)");
            }
            else
                Console.WriteLine("Cancelled.");

            // FinishCam returns true only after BuscarFoto has run, which it always has here.
            Console.WriteLine("FinishCam: " + camera.FinishCam());
        }
    }
}
