/*
 * Builds a Windows Forms panel for sending commands to devices on one or more ports. One shared
 * address selector sits at the top. A main part-102 panel sits below it, and a tab set holds the
 * LED, Switch, Colour, PMD, Emergency and hidden SYROVIO panels. The constructor hands the single
 * selector instance to every panel and listens to the part-102 panel's update event. Assigning
 * DaliPortContainer sets the selector's port count and passes the same container to every panel.
 * Reply errors from the part-102 panel appear in a bold label at the bottom, switched onto the UI
 * thread when the event arrives from another thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DaliCommunication;
using Dali.Tools;
using DaliControlGear.Controls;
using Temp;

namespace DaliControlGear
{
    //==================================================================================================================

    public class ControlGearEd2TerminalControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Holds the most recently assigned container. It stays null until a caller sets the
        /// property, and it may be set back to null.
        /// </summary>
        private DaliPortContainer daliPortContainer;
        //------------------------------
        private System.ComponentModel.IContainer components;
        private ConsolePart102Ed2Control part102Control;
        private System.Windows.Forms.Label label_Error;
        private DaliCommunication.Controls.HighByteControl2 selector;
        private ConsolePart208Control part208Control;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage_Switch;
        private System.Windows.Forms.TabPage tabPage_Syrovio;
        private ConsoleSyrovioCommandControl consoleSyrovioCommandControl;
        private System.Windows.Forms.TabPage tabPage_Colour;
        private ConsolePart209Control part209Control;
        private System.Windows.Forms.TabPage tabPage_Led;
        private ConsolePart207Control part207Control;
        private System.Windows.Forms.TabPage tabPage_Pmd;
        private ConsolePartPmdControl partPmdControl;
        private System.Windows.Forms.TabPage tabPage_Emergency;
        private ConsolePart202Control part202Control;
        //------------------------------

        public ControlGearEd2TerminalControl()
        {
            // Must run before the wiring below, because every child control field is still null
            // until the designer code creates it.
            InitializeComponent();

            // All panels get the same selector object, so the address chosen in the header control
            // is the one each panel sees.
            part102Control.Selector = selector;
            part207Control.Selector = selector;
            part202Control.Selector = selector;
            part208Control.Selector = selector;
            part209Control.Selector = selector;
            partPmdControl.Selector = selector;
            consoleSyrovioCommandControl.Selector = selector;
            // Only the part-102 panel's reports reach the error label. The tab panels' events are
            // not subscribed here.
            part102Control.OnUpdateInfo += new UpdateInfoEventHandler(Control_OnUpdateInfo);
            // Removing the SYROVIO page hides it, but its control still receives the selector and
            // port container below. The second Remove finds nothing and has no effect.
            tabControl1.Controls.Remove(tabPage_Syrovio);
            tabControl1.Controls.Remove(tabPage_Syrovio);
        }

        public DaliPortContainer DaliPortContainer
        {
            get
            {
                return daliPortContainer;
            }
            set
            {
                // The value is stored and passed on even when it is null. Only the selector update
                // is skipped in that case.
                daliPortContainer = value;
                if (daliPortContainer != null)
                {
                    // The byte cast keeps the low eight bits, so a Count of 256 gives 0. With a
                    // null container the selector keeps its previous PortSize, which is 1 from the
                    // designer.
                    selector.PortSize  = (Byte)daliPortContainer.Count; 
                }
                part102Control.DaliPortContainer = value;
                part207Control.DaliPortContainer = value;
                part202Control.DaliPortContainer = value;
                part208Control.DaliPortContainer = value;
                part209Control.DaliPortContainer = value;
                partPmdControl.DaliPortContainer = value;
                consoleSyrovioCommandControl.DaliPortContainer = value;
            }

        }


        //==================================================================================================================
        private void Control_OnUpdateInfo(object sender, bool replyError, string parError)
        { 
           
            // The parError text is dropped here. Only the reply-error flag decides what the label
            // shows.
            UpdateInfo(replyError);

        }

        //------------------------------

        //==================================================================================================================
        private delegate void TypeDlgUpdateInfo(string s);

        /// <summary>
        /// A true flag gives "Receive Error". A false flag gives an empty string, which clears any
        /// earlier message.
        /// </summary>
        private void UpdateInfo(bool replyError)
        {
            string s;
            if (replyError)
            {
                s = "Receive Error";
            }
            else
            {
                s = "";
            }

            // The event can be raised off the UI thread. Invoke then runs DlgUpdateInfo on the
            // thread that owns the label and blocks the caller until it finishes.
            if (label_Error.InvokeRequired)
            {
                TypeDlgUpdateInfo d = new TypeDlgUpdateInfo(DlgUpdateInfo);
                this.Invoke(d, new object[] { s });
            }
            else
            {
                DlgUpdateInfo(s);
            }
        }

        private void DlgUpdateInfo(string s)
        {
            label_Error.Text = s;
        }


        //-----------------------------------------------------------------------------------------------------------------
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {

            // The designer container is released only on an explicit dispose, not from a finalizer
            // pass.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);

        }


        //-----------------------------------------------------------------------------------------------------------------
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_Error = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage_Led = new System.Windows.Forms.TabPage();
            this.part207Control = new Dali.Tools.ConsolePart207Control();
            this.tabPage_Switch = new System.Windows.Forms.TabPage();
            this.part208Control = new DaliControlGear.ConsolePart208Control();
            this.tabPage_Colour = new System.Windows.Forms.TabPage();
            this.part209Control = new DaliControlGear.Controls.ConsolePart209Control();
            this.tabPage_Pmd = new System.Windows.Forms.TabPage();
            this.partPmdControl = new Dali.Tools.ConsolePartPmdControl();
            this.tabPage_Syrovio = new System.Windows.Forms.TabPage();
            this.consoleSyrovioCommandControl = new Temp.ConsoleSyrovioCommandControl();
            this.tabPage_Emergency = new System.Windows.Forms.TabPage();
            this.part202Control = new DaliControlGear.ConsolePart202Control();
            this.selector = new DaliCommunication.Controls.HighByteControl2();
            this.part102Control = new DaliControlGear.ConsolePart102Ed2Control();
            this.tabControl1.SuspendLayout();
            this.tabPage_Led.SuspendLayout();
            this.tabPage_Switch.SuspendLayout();
            this.tabPage_Colour.SuspendLayout();
            this.tabPage_Pmd.SuspendLayout();
            this.tabPage_Syrovio.SuspendLayout();
            this.tabPage_Emergency.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Error
            // 
            this.label_Error.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Error.Location = new System.Drawing.Point(1, 580);
            this.label_Error.Name = "label_Error";
            this.label_Error.Size = new System.Drawing.Size(440, 20);
            this.label_Error.TabIndex = 60;
            this.label_Error.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage_Led);
            this.tabControl1.Controls.Add(this.tabPage_Switch);
            this.tabControl1.Controls.Add(this.tabPage_Colour);
            this.tabControl1.Controls.Add(this.tabPage_Pmd);
            this.tabControl1.Controls.Add(this.tabPage_Syrovio);
            this.tabControl1.Controls.Add(this.tabPage_Emergency);
            this.tabControl1.Location = new System.Drawing.Point(447, 41);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(445, 536);
            this.tabControl1.TabIndex = 63;
            // 
            // tabPage_Led
            // 
            this.tabPage_Led.Controls.Add(this.part207Control);
            this.tabPage_Led.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Led.Name = "tabPage_Led";
            this.tabPage_Led.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Led.Size = new System.Drawing.Size(437, 510);
            this.tabPage_Led.TabIndex = 3;
            this.tabPage_Led.Text = "LED";
            this.tabPage_Led.UseVisualStyleBackColor = true;
            // 
            // part207Control
            // 
            this.part207Control.DaliPortContainer = null;
            this.part207Control.HighByte = ((byte)(0));
            this.part207Control.HighByteEins = ((byte)(1));
            this.part207Control.Location = new System.Drawing.Point(7, 6);
            this.part207Control.Name = "part207Control";
            this.part207Control.Selector = null;
            this.part207Control.Size = new System.Drawing.Size(354, 478);
            this.part207Control.TabIndex = 0;
            // 
            // tabPage_Switch
            // 
            this.tabPage_Switch.Controls.Add(this.part208Control);
            this.tabPage_Switch.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Switch.Name = "tabPage_Switch";
            this.tabPage_Switch.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Switch.Size = new System.Drawing.Size(437, 510);
            this.tabPage_Switch.TabIndex = 0;
            this.tabPage_Switch.Text = "Switch";
            this.tabPage_Switch.UseVisualStyleBackColor = true;
            // 
            // part208Control
            // 
            this.part208Control.DaliPortContainer = null;
            this.part208Control.Location = new System.Drawing.Point(7, 6);
            this.part208Control.Name = "part208Control";
            this.part208Control.Selector = null;
            this.part208Control.Size = new System.Drawing.Size(360, 411);
            this.part208Control.TabIndex = 62;
            // 
            // tabPage_Colour
            // 
            this.tabPage_Colour.Controls.Add(this.part209Control);
            this.tabPage_Colour.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Colour.Name = "tabPage_Colour";
            this.tabPage_Colour.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Colour.Size = new System.Drawing.Size(437, 510);
            this.tabPage_Colour.TabIndex = 2;
            this.tabPage_Colour.Text = "Colour";
            this.tabPage_Colour.UseVisualStyleBackColor = true;
            // 
            // part209Control
            // 
            this.part209Control.DaliPortContainer = null;
            this.part209Control.Location = new System.Drawing.Point(6, 6);
            this.part209Control.Name = "part209Control";
            this.part209Control.Selector = null;
            this.part209Control.Size = new System.Drawing.Size(428, 478);
            this.part209Control.TabIndex = 0;
            // 
            // tabPage_Pmd
            // 
            this.tabPage_Pmd.Controls.Add(this.partPmdControl);
            this.tabPage_Pmd.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Pmd.Name = "tabPage_Pmd";
            this.tabPage_Pmd.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Pmd.Size = new System.Drawing.Size(437, 510);
            this.tabPage_Pmd.TabIndex = 4;
            this.tabPage_Pmd.Text = "PMD";
            this.tabPage_Pmd.UseVisualStyleBackColor = true;
            // 
            // partPmdControl
            // 
            this.partPmdControl.DaliPortContainer = null;
            this.partPmdControl.Location = new System.Drawing.Point(7, 6);
            this.partPmdControl.Name = "partPmdControl";
            this.partPmdControl.Selector = null;
            this.partPmdControl.Size = new System.Drawing.Size(424, 478);
            this.partPmdControl.TabIndex = 0;
            // 
            // tabPage_Syrovio
            // 
            this.tabPage_Syrovio.Controls.Add(this.consoleSyrovioCommandControl);
            this.tabPage_Syrovio.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Syrovio.Name = "tabPage_Syrovio";
            this.tabPage_Syrovio.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Syrovio.Size = new System.Drawing.Size(437, 510);
            this.tabPage_Syrovio.TabIndex = 1;
            this.tabPage_Syrovio.Text = "SYROVIO";
            this.tabPage_Syrovio.UseVisualStyleBackColor = true;
            // 
            // consoleSyrovioCommandControl
            // 
            this.consoleSyrovioCommandControl.DaliPortContainer = null;
            this.consoleSyrovioCommandControl.Location = new System.Drawing.Point(7, 6);
            this.consoleSyrovioCommandControl.MinimumSize = new System.Drawing.Size(386, 308);
            this.consoleSyrovioCommandControl.Name = "consoleSyrovioCommandControl";
            this.consoleSyrovioCommandControl.Selector = null;
            this.consoleSyrovioCommandControl.Size = new System.Drawing.Size(415, 308);
            this.consoleSyrovioCommandControl.TabIndex = 0;
            // 
            // tabPage_Emergency
            // 
            this.tabPage_Emergency.Controls.Add(this.part202Control);
            this.tabPage_Emergency.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Emergency.Name = "tabPage_Emergency";
            this.tabPage_Emergency.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Emergency.Size = new System.Drawing.Size(437, 510);
            this.tabPage_Emergency.TabIndex = 5;
            this.tabPage_Emergency.Text = "Emergency";
            this.tabPage_Emergency.UseVisualStyleBackColor = true;
            // 
            // part202Control
            // 
            this.part202Control.DaliPortContainer = null;
            this.part202Control.Location = new System.Drawing.Point(7, 6);
            this.part202Control.Name = "part202Control";
            this.part202Control.Selector = null;
            this.part202Control.Size = new System.Drawing.Size(354, 478);
            this.part202Control.TabIndex = 0;
            // 
            // selector
            // 
            this.selector.BroadcastUnadressedEnable = true;
            this.selector.Group32Enabled = false;
            this.selector.GroupEnabled = true;
            this.selector.HighByte = ((byte)(254));
            this.selector.HighByteEins = ((byte)(255));
            this.selector.IecInputDeviceMode = false;
            this.selector.Location = new System.Drawing.Point(0, 0);
            this.selector.Name = "selector";
            this.selector.PlugPlayTypeEnable = false;
            this.selector.PortEnabled = true;
            this.selector.PortMask = ((uint)(1u));
            this.selector.PortSize = ((byte)(1));
            this.selector.Priority = DaliCommunication.TypePriority.Command;
            this.selector.PropertyEnabled = true;
            this.selector.Size = new System.Drawing.Size(452, 94);
            this.selector.TabIndex = 61;
            // 
            // part102Control
            // 
            this.part102Control.AutoSize = true;
            this.part102Control.DaliPortContainer = null;
            this.part102Control.HighByte = ((byte)(0));
            this.part102Control.HighByteEins = ((byte)(1));
            this.part102Control.Location = new System.Drawing.Point(1, 99);
            this.part102Control.Name = "part102Control";
            this.part102Control.Port = ((byte)(0));
            this.part102Control.Selector = null;
            this.part102Control.Size = new System.Drawing.Size(440, 478);
            this.part102Control.TabIndex = 2;
            // 
            // ControlGearEd2TerminalControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.selector);
            this.Controls.Add(this.label_Error);
            this.Controls.Add(this.part102Control);
            this.Name = "ControlGearEd2TerminalControl";
            this.Size = new System.Drawing.Size(895, 601);
            this.tabControl1.ResumeLayout(false);
            this.tabPage_Led.ResumeLayout(false);
            this.tabPage_Switch.ResumeLayout(false);
            this.tabPage_Colour.ResumeLayout(false);
            this.tabPage_Pmd.ResumeLayout(false);
            this.tabPage_Syrovio.ResumeLayout(false);
            this.tabPage_Emergency.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
