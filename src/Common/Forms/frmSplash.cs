using System;
using System.Drawing;
using System.Windows.Forms;

namespace Common.Forms
{
    /// <summary>
    /// Splash window shown by SplashScreen on its own thread. The setters may be called from any
    /// thread; CloseForm also works before the window has been shown.
    /// </summary>
    public partial class frmSplash : Form
    {
        private volatile bool closeRequested = false;

        public frmSplash()
        {
            InitializeComponent();
        }

        private void RunOnUi(Action parAction)
        {
            if (InvokeRequired)
                BeginInvoke(parAction);
            else
                parAction();
        }

        public void SetTitle(string parTitle)
        {
            RunOnUi(() => label_Title.Text = parTitle);
        }

        public void SetLabel(string parLabel)
        {
            RunOnUi(() => label_Text.Text = parLabel);
        }

        public void SetIcon(Icon parIcon)
        {
            RunOnUi(() =>
            {
                pictureBox_Icon.Image = (parIcon != null) ? parIcon.ToBitmap() : null;
                if (parIcon != null)
                    Icon = parIcon;
            });
        }

        public void CloseForm()
        {
            closeRequested = true;
            if (IsHandleCreated)
                RunOnUi(Close);
        }

        private void frmSplash_Shown(object sender, EventArgs e)
        {
            // a close that came before the window existed
            if (closeRequested)
                Close();
        }
    }
}
