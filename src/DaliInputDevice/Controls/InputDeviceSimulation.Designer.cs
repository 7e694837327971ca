namespace DaliInputDevice.Controls
{
    partial class InputDeviceSimulation
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.inputDeviceSimulationTypePir = new DaliInputDevice.Controls.InputDeviceSimulatingTypePir();
            this.inputDeviceSimulationTypeButton = new DaliInputDevice.Controls.InputDeviceSimulationTypeButton();
            this.inputDeviceSimulationTypeEncoder = new DaliInputDevice.Controls.InputDeviceSimulationTypeEncoder();
            this.SuspendLayout();
            // 
            // inputDeviceSimulationTypePir
            // 
            this.inputDeviceSimulationTypePir.Location = new System.Drawing.Point(0, 0);
            this.inputDeviceSimulationTypePir.Name = "inputDeviceSimulationTypePir";
            this.inputDeviceSimulationTypePir.SaveVisible = true;
            this.inputDeviceSimulationTypePir.Size = new System.Drawing.Size(142, 260);
            this.inputDeviceSimulationTypePir.TabIndex = 0;
            // 
            // inputDeviceSimulationTypeButton
            // 
            this.inputDeviceSimulationTypeButton.Location = new System.Drawing.Point(0, 0);
            this.inputDeviceSimulationTypeButton.Name = "inputDeviceSimulationTypeButton";
            this.inputDeviceSimulationTypeButton.SaveVisible = true;
            this.inputDeviceSimulationTypeButton.Size = new System.Drawing.Size(140, 264);
            this.inputDeviceSimulationTypeButton.TabIndex = 1;
            // 
            // inputDeviceSimulationTypeEncoder
            // 
            this.inputDeviceSimulationTypeEncoder.Location = new System.Drawing.Point(0, 0);
            this.inputDeviceSimulationTypeEncoder.Name = "inputDeviceSimulationTypeEncoder";
            this.inputDeviceSimulationTypeEncoder.SaveVisible = true;
            this.inputDeviceSimulationTypeEncoder.Size = new System.Drawing.Size(140, 264);
            this.inputDeviceSimulationTypeEncoder.TabIndex = 2;
            // 
            // InputDeviceSimulation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.inputDeviceSimulationTypeEncoder);
            this.Controls.Add(this.inputDeviceSimulationTypeButton);
            this.Controls.Add(this.inputDeviceSimulationTypePir);
            this.Name = "InputDeviceSimulation";
            this.Size = new System.Drawing.Size(140, 264);
            this.ResumeLayout(false);

        }

        #endregion

        private InputDeviceSimulatingTypePir inputDeviceSimulationTypePir;
        private InputDeviceSimulationTypeButton inputDeviceSimulationTypeButton;
        private InputDeviceSimulationTypeEncoder inputDeviceSimulationTypeEncoder;
    }
}
