/*
 * Builds a Windows Forms panel with the same shared selector and part-102 layout, but with only
 * the LED, Switch, Colour and hidden SYROVIO tabs. The constructor gives every panel the single
 * selector and subscribes to the part-102 panel's update event. Assigning DaliPortContainer sets
 * the selector's port count and passes the container on to each panel. Unlike the edition-2
 * variant, its error handler combines the reply flag with the reported parameter text and writes
 * the label directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Dali.Tools;
using DaliCommunication;
using DaliControlGear.Controls;
using Temp;

namespace DaliControlGear
{
    //==================================================================================================================

    public class ControlGearTerminalControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Last container assigned through the property. It is null until set, and setting null is
        /// passed on to the panels.
        /// </summary>
        private DaliPortContainer daliPortContainer;
        //------------------------------
        private System.ComponentModel.IContainer components;
        private ConsolePart102Control part102Control;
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
        private Common.Controls.LabelControl labelControl_Error;
        //------------------------------

        public ControlGearTerminalControl()
        {
            // Creates the child controls, which must exist before they are wired up below.
            InitializeComponent();

            // The panels share one selector instance, so they all read the same header address
            // settings.
            part102Control.Selector = selector;
            part207Control.Selector = selector;
            part208Control.Selector = selector;
            part209Control.Selector = selector;
            consoleSyrovioCommandControl.Selector = selector;
            // The handler writes the label without a thread check, so it depends on the event
            // being raised on the thread that owns this control.
            part102Control.OnUpdateInfo += new ConsolePart102Control.UpdateInfoEventHandler(DlgUpdateInfo);
            // Removing the SYROVIO page hides it, while its control is still configured. The second
            // Remove finds nothing and has no effect.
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
                daliPortContainer = value;
                if (daliPortContainer != null)
                {
                    // The byte cast wraps counts above 255, so 256 ports gives a PortSize of 0. A
                    // null container leaves the previous PortSize in place.
                    selector.PortSize  = (Byte)daliPortContainer.Count; 
                }
                part102Control.DaliPortContainer = value;
                part207Control.DaliPortContainer = value;
                part208Control.DaliPortContainer = value;
                part209Control.DaliPortContainer = value;
                consoleSyrovioCommandControl.DaliPortContainer = value;
            }

        }


        //==================================================================================================================
        private void DlgUpdateInfo(object sender, bool replyError,string parError)
        { 
        

            // Builds the message from both inputs. A true flag with "X" gives "Receive Error, X".
            // A false flag with "X" gives "X". A false flag with a null or empty parError gives an
            // empty string.
            string s = String.Empty;
            if (replyError)
            {
                s = "Receive Error";
            }
            if (!string.IsNullOrEmpty(parError))
            {
                if (s.Length > 0)
                {
                    s = s + ", " + parError;
                }
                else
                {
                    s = parError;
                }
            }
            // Always overwrites the label. An empty result clears both the designer placeholder
            // "xxx" and any earlier error.
            this.labelControl_Error.Text = s;

        }

        //------------------------------




        //-----------------------------------------------------------------------------------------------------------------
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {

            // Designer-owned components are disposed only when called with disposing set to true.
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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage_Led = new System.Windows.Forms.TabPage();
            this.tabPage_Switch = new System.Windows.Forms.TabPage();
            this.tabPage_Colour = new System.Windows.Forms.TabPage();
            this.tabPage_Syrovio = new System.Windows.Forms.TabPage();
            this.labelControl_Error = new Common.Controls.LabelControl();
            this.part207Control = new Dali.Tools.ConsolePart207Control();
            this.part208Control = new DaliControlGear.ConsolePart208Control();
            this.part209Control = new DaliControlGear.Controls.ConsolePart209Control();
            this.consoleSyrovioCommandControl = new Temp.ConsoleSyrovioCommandControl();
            this.selector = new DaliCommunication.Controls.HighByteControl2();
            this.part102Control = new DaliControlGear.ConsolePart102Control();
            this.tabControl1.SuspendLayout();
            this.tabPage_Led.SuspendLayout();
            this.tabPage_Switch.SuspendLayout();
            this.tabPage_Colour.SuspendLayout();
            this.tabPage_Syrovio.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage_Led);
            this.tabControl1.Controls.Add(this.tabPage_Switch);
            this.tabControl1.Controls.Add(this.tabPage_Colour);
            this.tabControl1.Controls.Add(this.tabPage_Syrovio);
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
            // labelControl_Error
            // 
            this.labelControl_Error.BackColor = System.Drawing.SystemColors.Control;
            this.labelControl_Error.Location = new System.Drawing.Point(3, 576);
            this.labelControl_Error.Name = "labelControl_Error";
            this.labelControl_Error.SaveBackColor = System.Drawing.SystemColors.Control;
            this.labelControl_Error.SaveEnabled = true;
            this.labelControl_Error.Size = new System.Drawing.Size(442, 24);
            this.labelControl_Error.TabIndex = 64;
            this.labelControl_Error.Text = "xxx";
            this.labelControl_Error.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            // part208Control
            // 
            this.part208Control.DaliPortContainer = null;
            this.part208Control.Location = new System.Drawing.Point(7, 6);
            this.part208Control.Name = "part208Control";
            this.part208Control.Selector = null;
            this.part208Control.Size = new System.Drawing.Size(360, 411);
            this.part208Control.TabIndex = 62;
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
            // selector
            // 
            this.selector.BroadcastUnadressedEnable = false;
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
            this.selector.Size = new System.Drawing.Size(441, 94);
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
            // ControlGearTerminalControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.labelControl_Error);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.selector);
            this.Controls.Add(this.part102Control);
            this.Name = "ControlGearTerminalControl";
            this.Size = new System.Drawing.Size(895, 601);
            this.tabControl1.ResumeLayout(false);
            this.tabPage_Led.ResumeLayout(false);
            this.tabPage_Switch.ResumeLayout(false);
            this.tabPage_Colour.ResumeLayout(false);
            this.tabPage_Syrovio.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
