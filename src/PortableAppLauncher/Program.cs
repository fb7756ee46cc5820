/*
 * Starts the launcher. Main ensures the local data folder exists, then loads the XML configuration
 * or creates a default one. It deletes stored form layouts when Shift is held, and deletes them
 * and rebuilds the configuration when the saved version differs from the running build. Only a
 * process that gets the named mutex within five seconds applies the skin and runs StartForm; any
 * other shows a message box. SerializeDataToFile and DeserializeDataFromFile are the shared XML
 * persistence, optionally passing through Crypto.
 */
using PortableAppLauncher.Classes;
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.UserSkins;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using IWshRuntimeLibrary;

namespace PortableAppLauncher {
    internal static class Program {

        /// <summary>
        /// Named, so separate processes share it; it is created unowned, and ownership comes only
        /// from WaitOne in Main.
        /// </summary>
        static readonly Mutex mutex = new Mutex(false, "Portable App Launcher");

        public static string ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;

        public static string LocalAppDataPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Portable App Launcher";

        public static string ProgramConfigurationFile = LocalAppDataPath + "\\Program.config";

        /// <summary>
        /// Replaced wholesale by Main and CreateDefaultProgramConfiguration; other code reads
        /// whichever instance this field currently holds.
        /// </summary>
        public static ProgramConfiguration ProgramConfiguration = new ProgramConfiguration();

        public static string PersistenceDirectoryPath = LocalAppDataPath + "\\Persistence";

        /// <summary>
        /// Writes the object as UTF-16 XML. With encryption, the XML is built in memory and only
        /// the encrypted bytes reach the file. Exceptions from a failed write reach the caller.
        /// </summary>
        public static void SerializeDataToFile(object ObjectToSerialize, string FilePath, bool UseEncryption) {

            // Built from the runtime type, so a derived object is written with its own members.
            var Serializer = new XmlSerializer(ObjectToSerialize.GetType());

            if (UseEncryption) {

                byte[] EncryptedByteArray;

                using (var stream = new MemoryStream(100)) {

                    XmlWriter xw = new XmlTextWriter(stream, System.Text.Encoding.Unicode);

                    Serializer.Serialize(xw, ObjectToSerialize);
                    // Closing the writer flushes the buffered XML into the MemoryStream before its
                    // bytes are taken.
                    xw.Close();

                    EncryptedByteArray = Crypto.Encrypt(stream.ToArray(), "ENCRYPTION_KEY_PLACEHOLDER");
                    stream.Dispose();
                }

                using (FileStream fs = new FileStream(FilePath, FileMode.Create, FileAccess.Write)) {
                    fs.Write(EncryptedByteArray, 0, EncryptedByteArray.Length);
                }

            } else {
                // FileMode.Create truncates an existing file, so no leftover bytes follow the new
                // XML.
                using (FileStream fs = new FileStream(FilePath, FileMode.Create)) {
                    XmlWriter xw = new XmlTextWriter(fs, System.Text.Encoding.Unicode);

                    Serializer.Serialize(xw, ObjectToSerialize);
                    xw.Close();
                }
            }
        }

        public static T DeserializeDataFromFile<T>(string FilePath, bool UseEncryption) {

            T ObjectToReturn;
            var Serializer = new XmlSerializer(typeof(T));

            if (UseEncryption) {

                // The whole file is decrypted in memory before parsing, with the same password
                // literal as SerializeDataToFile.
                byte[] DecryptedByteArray = Crypto.Decrypt(File.ReadAllBytes(FilePath), "ENCRYPTION_KEY_PLACEHOLDER");

                var stream = new MemoryStream(DecryptedByteArray);
                // A malformed or mismatched document makes Deserialize throw
                // InvalidOperationException, which reaches the caller.
                ObjectToReturn = (T)Serializer.Deserialize(stream);

            } else {

                using (System.IO.Stream stream = new FileStream(FilePath, FileMode.Open)) {
                    ObjectToReturn = (T)Serializer.Deserialize(stream);
                }
            }

            return ObjectToReturn;
        }

        public static void ResetFormLayouts() {
            // Recursive delete removes all saved layouts.
            if (Directory.Exists(PersistenceDirectoryPath)) 
                Directory.Delete(PersistenceDirectoryPath, true);
        }

        [STAThread]
        static void Main() {

            if (!Directory.Exists(LocalAppDataPath))
                Directory.CreateDirectory(LocalAppDataPath);

            if (File.Exists(ProgramConfigurationFile)) {
                ProgramConfiguration = DeserializeDataFromFile<ProgramConfiguration>(ProgramConfigurationFile, false);

            } else {
                CreateDefaultProgramConfiguration();
            }

            // Equality means Shift alone: with Ctrl or Alt also held, nothing is reset.
            if (Control.ModifierKeys == Keys.Shift)
                ResetFormLayouts();

            if (ProgramConfiguration.FileVersion != ProgramConfiguration.GetCurrentFileVersion()) {
                if (Directory.Exists(PersistenceDirectoryPath))
                    ResetFormLayouts();

                CreateDefaultProgramConfiguration();
            }


            // True once ownership is gained; false after five seconds if another instance still
            // holds the mutex.
            if (mutex.WaitOne(TimeSpan.FromSeconds(5), false)) {

                WindowsFormsSettings.LoadApplicationSettings();
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                SkinManager.Default.RegisterAssembly(typeof(TorvaNexWinforms).Assembly);

                AppearanceObject.DefaultFont = new Font("Calibri", 11);
                
                SkinManager.EnableFormSkins();

                UserLookAndFeel.Default.SkinName = "TorvaNexDark";
                
                Application.Run(new StartForm());
                // Reached only after the main form's message loop ends, releasing the mutex on the
                // same thread that acquired it.
                mutex.ReleaseMutex();

            } else {

                XtraMessageBoxArgs args = new XtraMessageBoxArgs
                {
                    AutoCloseOptions = { Delay = 5000, ShowTimerOnDefaultButton = true },
                    Caption = "Oops...",
                    Text = "Only one instance of the application can be run. Switch to the running application.",
                    Buttons = new[] { DialogResult.OK }
                };

                XtraMessageBox.Show(args);
            }
        }

        private static void CreateDefaultProgramConfiguration() {
            ProgramConfiguration = new ProgramConfiguration();
            // The user's Personal folder plus "\Applications".
            ProgramConfiguration.AppRootPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Applications";
            // SetupAppRootPath reads the executable path through the ProgramConfiguration field,
            // so the field must be assigned before this call.
            SetupAppRootPath(ProgramConfiguration.AppRootPath);
            ProgramConfiguration.Save();
        }

        public static void SetupAppRootPath(string appRootPath) {

            var DirectoryInfo = new DirectoryInfo(appRootPath);
            var LauncherShortcut = new FileInfo(DirectoryInfo.FullName + "\\Portable App Launcher.lnk");

            // A missing folder is created; in an existing one, the old shortcut is deleted so a
            // fresh one is written.
            if (!DirectoryInfo.Exists) {
                DirectoryInfo.Create();

            } else {

                if (LauncherShortcut.Exists)
                    LauncherShortcut.Delete();
            }

            // The shell object is created late-bound by ProgID and then cast to the interop type.
            var shell = Microsoft.VisualBasic.Interaction.CreateObject("WScript.Shell") as WshShell;
            var Shortcut = shell.CreateShortcut(LauncherShortcut.FullName) as IWshShortcut;
            Shortcut.Arguments = "";
            Shortcut.TargetPath = ProgramConfiguration.ExecutableFileInfo().FullName;
            Shortcut.WindowStyle = 1;
            Shortcut.Description = "Portable App Launcher";
            Shortcut.WorkingDirectory = ProgramConfiguration.ExecutableFileInfo().DirectoryName;
            Shortcut.Save();
        }
    }
}
