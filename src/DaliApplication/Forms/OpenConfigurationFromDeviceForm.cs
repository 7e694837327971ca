using System;
using System.Windows.Forms;

using Common;
using DaliCommunication;

namespace DaliApplication.Forms
{
    /// <summary>
    /// Reads the project stored on the controller into the application container, from a disk of
    /// a LAN unit or by file transfer from an IoT unit, and closes with OK when a project was read.
    /// NoData tells the caller that the unit holds no project.
    /// </summary>
    public partial class OpenConfigurationFromDeviceForm : Form
    {
        private Disk disk;
        private FileTransfer fileTransfer;
        private string downloadFileName;
        private Progress progress = new Progress();
        private Timer timer = new Timer();

        public bool NoData { get; private set; }

        public OpenConfigurationFromDeviceForm()
        {
            InitializeComponent();
            timer.Interval = 200;
            timer.Tick += new EventHandler(timer_Tick);
        }

        public void SetData(Disk parDisk, string parDownloadFileName)
        {
            disk = parDisk;
            downloadFileName = parDownloadFileName;
        }

        public void SetData(FileTransfer parFileTransfer, string parDownloadFileName)
        {
            fileTransfer = parFileTransfer;
            downloadFileName = parDownloadFileName;
        }

        private void OpenConfigurationFromDeviceForm_Load(object sender, EventArgs e)
        {
            Text = Resource.GetString("IDS_Open");
            timer.Start();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            timer.Stop();
            AppApplicationContainer container = AppApplicationCenter.applicationContainer;
            byte channel = (byte)progress.AddChannel(1);
            // Both readers report through DlgReadResult; a read that cannot start ends here.
            if (fileTransfer != null)
            {
                if (!container.ReadXmlConfigurationFromIotDevice(fileTransfer, progress, channel, DlgReadResult, downloadFileName)) Finish(false, false);
            }
            else if (disk != null && disk.id.Wert == 2 && disk.version.Valid && (disk.version.Wert == 1 || disk.version.Wert == 2))
            {
                container.ReadXmlConfigurationFromDevice(disk, downloadFileName, progress, channel, DlgReadResult);
            }
            else Finish(false, false);
        }

        /// <summary>Comes on the communication thread.</summary>
        private void DlgReadResult(Disk parDisk, bool parResult, bool parNoData)
        {
            if (InvokeRequired) BeginInvoke(new Action<bool, bool>(Finish), parResult, parNoData);
            else Finish(parResult, parNoData);
        }

        private void Finish(bool parResult, bool parNoData)
        {
            NoData = parNoData;
            DialogResult = parResult ? DialogResult.OK : DialogResult.Cancel;
            Close();
        }
    }
}
