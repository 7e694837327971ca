namespace VirtualWiring.Forms
{
    partial class DeviceConnectorPropertyForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.label_LabelDevice = new System.Windows.Forms.Label();
            this.label_Device = new System.Windows.Forms.Label();
            this.label_IpAddress = new System.Windows.Forms.Label();
            this.label_LabelIpAddress = new System.Windows.Forms.Label();
            this.label_Type = new System.Windows.Forms.Label();
            this.label_LabelType = new System.Windows.Forms.Label();
            this.label_Title = new System.Windows.Forms.Label();
            this.label_LabelTitle = new System.Windows.Forms.Label();
            this.label_Comment = new System.Windows.Forms.Label();
            this.label_LabelComment = new System.Windows.Forms.Label();
            this.btn_SimulateMovement = new System.Windows.Forms.Button();
            this.btn_SimulateOff = new System.Windows.Forms.Button();
            this.btn_SimulateOn = new System.Windows.Forms.Button();
            this.btn_StartTest = new System.Windows.Forms.Button();
            this.eventButtonControl_Button = new Common.Controls.EventButtonControl();
            this.label_TestResult = new Common.Controls.LabelControl();
            this.SuspendLayout();
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(148, 257);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(102, 34);
            this.btn_Cancel.TabIndex = 34;
            this.btn_Cancel.Text = "Close";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // label_LabelDevice
            // 
            this.label_LabelDevice.Location = new System.Drawing.Point(-1, 18);
            this.label_LabelDevice.Name = "label_LabelDevice";
            this.label_LabelDevice.Size = new System.Drawing.Size(100, 23);
            this.label_LabelDevice.TabIndex = 35;
            this.label_LabelDevice.Text = "Device:";
            this.label_LabelDevice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Device
            // 
            this.label_Device.BackColor = System.Drawing.SystemColors.Window;
            this.label_Device.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_Device.Location = new System.Drawing.Point(105, 18);
            this.label_Device.Name = "label_Device";
            this.label_Device.Size = new System.Drawing.Size(191, 23);
            this.label_Device.TabIndex = 36;
            this.label_Device.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_IpAddress
            // 
            this.label_IpAddress.BackColor = System.Drawing.SystemColors.Window;
            this.label_IpAddress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_IpAddress.Location = new System.Drawing.Point(105, 50);
            this.label_IpAddress.Name = "label_IpAddress";
            this.label_IpAddress.Size = new System.Drawing.Size(100, 23);
            this.label_IpAddress.TabIndex = 38;
            this.label_IpAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LabelIpAddress
            // 
            this.label_LabelIpAddress.Location = new System.Drawing.Point(-1, 50);
            this.label_LabelIpAddress.Name = "label_LabelIpAddress";
            this.label_LabelIpAddress.Size = new System.Drawing.Size(100, 23);
            this.label_LabelIpAddress.TabIndex = 37;
            this.label_LabelIpAddress.Text = "IP-Address:";
            this.label_LabelIpAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Type
            // 
            this.label_Type.BackColor = System.Drawing.SystemColors.Window;
            this.label_Type.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_Type.Location = new System.Drawing.Point(105, 99);
            this.label_Type.Name = "label_Type";
            this.label_Type.Size = new System.Drawing.Size(191, 23);
            this.label_Type.TabIndex = 40;
            this.label_Type.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LabelType
            // 
            this.label_LabelType.Location = new System.Drawing.Point(-1, 99);
            this.label_LabelType.Name = "label_LabelType";
            this.label_LabelType.Size = new System.Drawing.Size(100, 23);
            this.label_LabelType.TabIndex = 39;
            this.label_LabelType.Text = "Type:";
            this.label_LabelType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Title
            // 
            this.label_Title.BackColor = System.Drawing.SystemColors.Window;
            this.label_Title.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_Title.Location = new System.Drawing.Point(105, 132);
            this.label_Title.Name = "label_Title";
            this.label_Title.Size = new System.Drawing.Size(191, 23);
            this.label_Title.TabIndex = 42;
            this.label_Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LabelTitle
            // 
            this.label_LabelTitle.Location = new System.Drawing.Point(-1, 132);
            this.label_LabelTitle.Name = "label_LabelTitle";
            this.label_LabelTitle.Size = new System.Drawing.Size(100, 23);
            this.label_LabelTitle.TabIndex = 41;
            this.label_LabelTitle.Text = "Title:";
            this.label_LabelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Comment
            // 
            this.label_Comment.BackColor = System.Drawing.SystemColors.Window;
            this.label_Comment.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_Comment.Location = new System.Drawing.Point(105, 165);
            this.label_Comment.Name = "label_Comment";
            this.label_Comment.Size = new System.Drawing.Size(258, 23);
            this.label_Comment.TabIndex = 44;
            this.label_Comment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LabelComment
            // 
            this.label_LabelComment.Location = new System.Drawing.Point(2, 165);
            this.label_LabelComment.Name = "label_LabelComment";
            this.label_LabelComment.Size = new System.Drawing.Size(97, 23);
            this.label_LabelComment.TabIndex = 43;
            this.label_LabelComment.Text = "Comment:";
            this.label_LabelComment.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btn_SimulateMovement
            // 
            this.btn_SimulateMovement.Location = new System.Drawing.Point(106, 204);
            this.btn_SimulateMovement.Name = "btn_SimulateMovement";
            this.btn_SimulateMovement.Size = new System.Drawing.Size(144, 28);
            this.btn_SimulateMovement.TabIndex = 45;
            this.btn_SimulateMovement.Text = "Simulate Movement";
            this.btn_SimulateMovement.UseVisualStyleBackColor = true;
            this.btn_SimulateMovement.Visible = false;
            this.btn_SimulateMovement.Click += new System.EventHandler(this.btn_SimulateMovement_Click);
            // 
            // btn_SimulateOff
            // 
            this.btn_SimulateOff.Location = new System.Drawing.Point(199, 205);
            this.btn_SimulateOff.Name = "btn_SimulateOff";
            this.btn_SimulateOff.Size = new System.Drawing.Size(86, 27);
            this.btn_SimulateOff.TabIndex = 47;
            this.btn_SimulateOff.Text = "Simulate Off";
            this.btn_SimulateOff.UseVisualStyleBackColor = true;
            this.btn_SimulateOff.Visible = false;
            this.btn_SimulateOff.Click += new System.EventHandler(this.btn_SimulateOff_Click);
            // 
            // btn_SimulateOn
            // 
            this.btn_SimulateOn.Location = new System.Drawing.Point(107, 205);
            this.btn_SimulateOn.Name = "btn_SimulateOn";
            this.btn_SimulateOn.Size = new System.Drawing.Size(86, 27);
            this.btn_SimulateOn.TabIndex = 46;
            this.btn_SimulateOn.Text = "Simulate On";
            this.btn_SimulateOn.UseVisualStyleBackColor = true;
            this.btn_SimulateOn.Visible = false;
            this.btn_SimulateOn.Click += new System.EventHandler(this.btn_SimulateOn_Click);
            // 
            // btn_StartTest
            // 
            this.btn_StartTest.Location = new System.Drawing.Point(15, 204);
            this.btn_StartTest.Name = "btn_StartTest";
            this.btn_StartTest.Size = new System.Drawing.Size(86, 27);
            this.btn_StartTest.TabIndex = 51;
            this.btn_StartTest.Text = "Start Test";
            this.btn_StartTest.UseVisualStyleBackColor = true;
            this.btn_StartTest.Visible = false;
            this.btn_StartTest.Click += new System.EventHandler(this.btn_StartTest_Click);
            // 
            // eventButtonControl_Button
            // 
            this.eventButtonControl_Button.ButtonText = "Simulate Button";
            this.eventButtonControl_Button.Location = new System.Drawing.Point(107, 204);
            this.eventButtonControl_Button.Name = "eventButtonControl_Button";
            this.eventButtonControl_Button.Size = new System.Drawing.Size(143, 28);
            this.eventButtonControl_Button.TabIndex = 49;
            this.eventButtonControl_Button.Visible = false;
            this.eventButtonControl_Button.OnButtonEvent += new Common.Controls.ButtonEventHandler(this.eventButtonControl_Button_OnButtonEvent);
            // 
            // label_TestResult
            // 
            this.label_TestResult.BackColor = System.Drawing.SystemColors.Window;
            this.label_TestResult.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_TestResult.Location = new System.Drawing.Point(105, 206);
            this.label_TestResult.Name = "label_TestResult";
            this.label_TestResult.SaveBackColor = System.Drawing.SystemColors.Window;
            this.label_TestResult.SaveEnabled = true;
            this.label_TestResult.Size = new System.Drawing.Size(191, 23);
            this.label_TestResult.TabIndex = 52;
            this.label_TestResult.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_TestResult.Visible = false;
            // 
            // DeviceConnectorPropertyForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(388, 303);
            this.ControlBox = false;
            this.Controls.Add(this.label_TestResult);
            this.Controls.Add(this.btn_StartTest);
            this.Controls.Add(this.eventButtonControl_Button);
            this.Controls.Add(this.btn_SimulateOff);
            this.Controls.Add(this.btn_SimulateOn);
            this.Controls.Add(this.btn_SimulateMovement);
            this.Controls.Add(this.label_Comment);
            this.Controls.Add(this.label_LabelComment);
            this.Controls.Add(this.label_Title);
            this.Controls.Add(this.label_LabelTitle);
            this.Controls.Add(this.label_Type);
            this.Controls.Add(this.label_LabelType);
            this.Controls.Add(this.label_IpAddress);
            this.Controls.Add(this.label_LabelIpAddress);
            this.Controls.Add(this.label_Device);
            this.Controls.Add(this.label_LabelDevice);
            this.Controls.Add(this.btn_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeviceConnectorPropertyForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Details";
            this.Load += new System.EventHandler(this.DeviceConnectorPropertyForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DeviceConnectorPropertyForm_FormClosing);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Label label_LabelDevice;
        private System.Windows.Forms.Label label_Device;
        private System.Windows.Forms.Label label_IpAddress;
        private System.Windows.Forms.Label label_LabelIpAddress;
        private System.Windows.Forms.Label label_Type;
        private System.Windows.Forms.Label label_LabelType;
        private System.Windows.Forms.Label label_Title;
        private System.Windows.Forms.Label label_LabelTitle;
        private System.Windows.Forms.Label label_Comment;
        private System.Windows.Forms.Label label_LabelComment;
        private System.Windows.Forms.Button btn_SimulateMovement;
        private System.Windows.Forms.Button btn_SimulateOff;
        private System.Windows.Forms.Button btn_SimulateOn;
        private Common.Controls.EventButtonControl eventButtonControl_Button;
        private System.Windows.Forms.Button btn_StartTest;
        private Common.Controls.LabelControl label_TestResult;
    }
}
