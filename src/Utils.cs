/*
 * Stores two integers for the webcam dialog, the chosen camera index and the chosen resolution
 * index, as values under a two-level subkey of the current user's Software key, so that a later
 * dialog can preselect them. Each reader walks the key path one level at a time and returns 0 if
 * any level or value is missing or anything throws. Each writer does nothing in those cases.
 */
using Microsoft.Win32;

namespace WebCam
{
    public class Utils
    {
        public static int CameraPadrao()
        {
            try
            {
                // Obtenho a sessão das ferramenta de acesso
                RegistryKey key = Registry.CurrentUser.OpenSubKey("Software", true);
                // This assumes Software exists; if OpenSubKey returns null there, the next call
                // throws and the catch returns 0.
                key = key.OpenSubKey("Brimeno", true);
                if (key != null)
                {
                    key = key.OpenSubKey("TopAcesso", true);
                    if (key != null)
                    {
                        // Se sessão existir retorno o mesmo
                        if (key.GetValue("Camera") != null)
                        {
                            // A stored DWORD 2 becomes "2" and parses to 2. A non-numeric string
                            // makes int.Parse throw, which yields 0.
                            return int.Parse(key.GetValue("Camera").ToString());
                        }
                    }
                }

                // 0 means both "first entry" and "nothing saved", so the dialog then selects the
                // first camera.
                return 0;
            }
            catch
            {
                return 0;
            }
        }

        public static void SalvarCameraPadrao(int valor)
        {
            try
            {
                // Obtenho a sessão das ferramenta de acesso
                RegistryKey key = Registry.CurrentUser.OpenSubKey("Software", true);
                key = key.OpenSubKey("Brimeno", true);
                if (key != null)
                {
                    key = key.OpenSubKey("TopAcesso", true);
                    if (key != null)
                    {
                        if (key.GetValue("Camera") == null)
                        {
                            key.CreateSubKey("Camera");
                        }

                        // SetValue with an int stores a DWORD, which the readers turn back through
                        // ToString and int.Parse.
                        key.SetValue("Camera", valor);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The dialog assigns this result directly to the resolution combo's SelectedIndex, so a
        /// saved index past the current camera's list throws there.
        /// </summary>
        public static int ResolucaoPadrao()
        {
            try
            {
                // Obtenho a sessão das ferramenta de acesso
                RegistryKey key = Registry.CurrentUser.OpenSubKey("Software", true);
                key = key.OpenSubKey("Brimeno", true);
                if (key != null)
                {
                    key = key.OpenSubKey("TopAcesso", true);
                    if (key != null)
                    {
                        // Se sessão existir retorno o mesmo
                        if (key.GetValue("Resolucao") != null)
                        {
                            return int.Parse(key.GetValue("Resolucao").ToString());
                        }
                    }
                }

                return 0;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// This runs on OK and also on every resolution change, so a choice persists even if the
        /// dialog is cancelled.
        /// </summary>
        public static void SalvarResolucaoPadrao(int valor)
        {
            try
            {
                // Obtenho a sessão das ferramenta de acesso
                RegistryKey key = Registry.CurrentUser.OpenSubKey("Software", true);
                key = key.OpenSubKey("Brimeno", true);
                if (key != null)
                {
                    key = key.OpenSubKey("TopAcesso", true);
                    if (key != null)
                    {
                        if (key.GetValue("Resolucao") == null)
                        {
                            key.CreateSubKey("Resolucao");
                        }

                        key.SetValue("Resolucao", valor);
                    }
                }
            }
            catch
            {
            }
        }
    }
}
