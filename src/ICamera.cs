/*
 * Declares the COM interface, under a fixed GUID, that callers use to check for a camera, take a
 * photo as bytes, and stop capture.
 */
using System;
using System.Runtime.InteropServices;

namespace WebCam
{
    [Guid("39D78789-47AB-4591-94B7-0A012C86739D")]
    [ComVisibleAttribute(true)]
    public interface ICamera
    {
        bool FinishCam();
        byte[] BuscarFoto(string lblCamera, string lblResolucao, string lblOK, string lblcancelar);
        bool ExisteCamera();
    }
}
