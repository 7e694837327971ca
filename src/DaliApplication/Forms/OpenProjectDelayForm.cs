using System;
using System.IO;
using System.Windows.Forms;

using Common;

namespace DaliApplication.Forms
{
    /// <summary>
    /// Shows a busy bar while a project file is read into the application container. FileType
    /// tells the caller what was read: "v2", "v2_upload" (.osrdpc2u) or "v1" (legacy data
    /// imported from a .osrdpc file); null when nothing could be read.
    /// </summary>
    public partial class OpenProjectDelayForm : Form
    {
        private AppApplicationContainer container;
        private string fileName;
        private bool openTemplate;
        private Timer timer = new Timer();

        public string FileType { get; private set; }

        public OpenProjectDelayForm()
        {
            InitializeComponent();
            ControlBox = false;
            timer.Interval = 200;
            timer.Tick += new EventHandler(timer_Tick);
        }

        public void SetData(AppApplicationContainer parContainer, string parFileName, bool parOpenTemplate)
        {
            container = parContainer;
            fileName = parFileName;
            openTemplate = parOpenTemplate;
        }

        private void OpenProjectDelayForm_Load(object sender, EventArgs e)
        {
            Text = Resource.GetString("IDS_Open") + " " + Path.GetFileName(fileName);
            // The file is read from the timer, so the form is on screen while it runs.
            timer.Start();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            timer.Stop();
            Cursor actualCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                if (container != null && File.Exists(fileName))
                {
                    bool upload = string.Compare(Path.GetExtension(fileName), ".osrdpc2u", true) == 0;
                    if (container.ReadXmlFile(fileName, openTemplate, true, upload))
                    {
                        FileType = upload ? "v2_upload" : "v2";
                    }
                    else if (string.Compare(Path.GetExtension(fileName), ".osrdpc", true) == 0
                        && container.ReadAndImportXmlByteStream_v1(File.ReadAllBytes(fileName)))
                    {
                        FileType = "v1";
                    }
                }
            }
            catch (Exception ex)
            {
                ProtocolCenter.Add(LogbookTypes.RaiseCategory.ERROR, LogbookTypes.Logging.DISPLAY, ex.Message);
            }
            Cursor.Current = actualCursor;
            if (FileType == null) MessageBox.Show(string.Format(Resource.GetString("IDS_FileCouldNotBeOpened"), fileName));
            DialogResult = FileType != null ? DialogResult.OK : DialogResult.Cancel;
            Close();
        }
    }
}
