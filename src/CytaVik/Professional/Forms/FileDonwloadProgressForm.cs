/*
 * Shows a small modal window while one file is read through a FileTransfer, passes the read result
 * to the caller's handler and then closes itself with OK or Cancel. SetData must be called before
 * the form is shown, because the Load handler starts the read from the stored transfer, file name
 * and handler. If no transfer was set, nothing starts and the form stays open. Closing goes
 * through CloseForm, which checks InvokeRequired so that a result arriving on a non-UI thread is
 * handled on the form's own thread.
 */
using DaliCommunication;
using System;
using System.Windows.Forms;

namespace CytaVik.Professional.Forms
{
    public partial class FileDonwloadProgressForm : Form
    {
        private FileTransfer fileTransfer = null;
        private string fileName = string.Empty;
        private FileTransfer.FileTransferReadResultEventHandler dlgResult = null;
        private Common.Progress progress = null;

        public FileDonwloadProgressForm()
        {
            InitializeComponent();
        }

        private void VirtualWiringReadForm_Load(object sender, EventArgs e)
        {
            Text = "Download file";
            StartAction();
        }

        private void VirtualWiringReadForm_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        public void SetData(FileTransfer parFileTransfer, string parFileName, FileTransfer.FileTransferReadResultEventHandler parDlgResult)
        {
            fileTransfer = parFileTransfer;
            fileName = parFileName;
            dlgResult = parDlgResult;
        }

        private void StartAction()
        {
            if (fileTransfer != null)
            {
                // A new Progress is created for each read and bound to the control, so the bar
                // shows only this transfer.
                progress = new Common.Progress();
                progressControl.Progress = progress;

                // A false return closes the form at once with Cancel.
                if(!fileTransfer.ReadFileData(fileName, DlgFileTransferRead, progress, 0))
                {
                    CloseForm(false);
                }
            }
        }

        private void DlgFileTransferRead(bool parOk, FileTransfer.FileTransferReadItem parFileTransferReadItem, byte parErrorId)
        {
            // The caller's handler runs before the form closes, so it can use the read item while
            // ShowDialog has not yet returned.
            if (dlgResult != null)
            {
                dlgResult(parOk, parFileTransferReadItem,parErrorId);
            }
            CloseForm(parOk);
        }

        public void CloseForm(bool parOk)
        {
            // Any exception from Invoke or from closing is discarded, for example when the window
            // handle no longer exists.
            try
            {
                if (InvokeRequired)
                {
                    TypeDlgCloseForm dlg = new TypeDlgCloseForm(DlgCloseForm);
                    Invoke(dlg, new object[] { parOk });
                }
                else
                {
                    DlgCloseForm(parOk);
                }
            }
            catch { }
        }

        private delegate void TypeDlgCloseForm(bool parOk);

        private void DlgCloseForm(bool parOk)
        {
            progressControl.StopShowDefaultActivity();
            // The ShowDialog caller reads this DialogResult to tell success from failure.
            if (parOk)
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                DialogResult = DialogResult.Cancel;
            }
            Close();
        }

    }
}
