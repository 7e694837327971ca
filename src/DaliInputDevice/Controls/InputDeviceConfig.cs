/*
 * Holds four type-specific configuration editors on one spot and selects one by plug-and-play type
 * code: 1 for button, 2 for PIR, 3 for light sensor and 5 for encoder. UpdateConfiguration has to
 * run first, because it sets selectPlugPlayType, which the write-only ConfigurationId setter then
 * uses to choose its target editor. Every editor's ConfigurationId change is raised again through
 * this control's own OnConfigurationIdChange event. Visibility is handled separately: Clear hides
 * all editors, while UpdateConfiguration changes only their SaveVisible flags.
 */
using Common;
using System.ComponentModel;
using System.Windows.Forms;

namespace DaliInputDevice.Controls
{
	public class InputDeviceConfig : UserControl
	{
		/// <summary>
		/// Write-only. A null or invalid value writes 0 to the selected editor. With
		/// selectPlugPlayType 0 or 4, or any code not handled, nothing is written.
		/// </summary>
		public ValidUInt16 ConfigurationId
		{
			set
			{
				switch (selectPlugPlayType)
				{
				case 1:
					if (value != null && value.Valid)
					{
						inputDeviceConfigTypeButton.ConfigurationId = value.Wert;
					}
					else
					{
						inputDeviceConfigTypeButton.ConfigurationId = 0;
					}
					break;
				case 2:
					if (value != null && value.Valid)
					{
						inputDeviceConfigTypePir.ConfigurationId = value.Wert;
					}
					else
					{
						inputDeviceConfigTypePir.ConfigurationId = 0;
					}
					break;
				case 3:
					if (value != null && value.Valid)
					{
						inputDeviceConfigTypeLightSensor.ConfigurationId = value.Wert;
					}
					else
					{
						inputDeviceConfigTypeLightSensor.ConfigurationId = 0;
					}
					break;
				case 5:
					if (value != null && value.Valid)
					{
						inputDeviceConfigTypeEncoder.ConfigurationId = value.Wert;
					}
					else
					{
						inputDeviceConfigTypeEncoder.ConfigurationId = 0;
					}
					break;
				}
			}
		}

		/// <summary>
		/// Set only by UpdateConfiguration, with 0 meaning no editor selected; the value is public,
		/// so outside code can change it.
		/// </summary>
		public byte selectPlugPlayType;

		private IContainer components = null;

		private InputDeviceConfigTypeButton inputDeviceConfigTypeButton;

		private InputDeviceConfigTypePir inputDeviceConfigTypePir;

		private InputDeviceConfigTypeEncoder inputDeviceConfigTypeEncoder;

		private InputDeviceConfigTypeLightSensor inputDeviceConfigTypeLightSensor;

		/// <summary>
		/// Raised for a change in whichever of the four editors fires.
		/// </summary>
		public event ConfigurationIdChangeEventHandler OnConfigurationIdChange;

		public InputDeviceConfig()
		{
			InitializeComponent();
			inputDeviceConfigTypeButton.OnConfigurationIdChange += ConfigurationIdChange;
			inputDeviceConfigTypePir.OnConfigurationIdChange += ConfigurationIdChange;
			inputDeviceConfigTypeEncoder.OnConfigurationIdChange += ConfigurationIdChange;
			inputDeviceConfigTypeLightSensor.OnConfigurationIdChange += ConfigurationIdChange;
		}

		/// <summary>
		/// Does nothing while no handler is attached.
		/// </summary>
		public void ConfigurationIdChange(ushort configurationId)
		{
			if (this.OnConfigurationIdChange != null)
			{
				this.OnConfigurationIdChange(configurationId);
			}
		}

		/// <summary>
		/// Changes only Visible; SaveVisible flags and selectPlugPlayType stay as they were.
		/// </summary>
		public void Clear()
		{
			inputDeviceConfigTypeButton.Visible = false;
			inputDeviceConfigTypePir.Visible = false;
			inputDeviceConfigTypeEncoder.Visible = false;
			inputDeviceConfigTypeLightSensor.Visible = false;
		}

		/// <summary>
		/// plugPlayType and feature are dereferenced without a null check, while id may be null.
		/// All SaveVisible flags and the selection are reset first, so an unhandled or invalid type
		/// leaves no editor selected. For example, a valid type 3 with an invalid feature and a
		/// valid id 0x0102 gives the light sensor feature 0 and id 0x0102.
		/// </summary>
		public void UpdateConfiguration(ValidByte plugPlayType, ValidUInt16 feature, ValidUInt16 id)
		{
			inputDeviceConfigTypeButton.SaveVisible = false;
			inputDeviceConfigTypePir.SaveVisible = false;
			inputDeviceConfigTypeEncoder.SaveVisible = false;
			inputDeviceConfigTypeLightSensor.SaveVisible = false;
			selectPlugPlayType = 0;
			if (plugPlayType.Valid)
			{
				switch (plugPlayType.Wert)
				{
				case 1:
					inputDeviceConfigTypeButton.SaveVisible = true;
					selectPlugPlayType = 1;
					if (feature.Valid)
					{
						inputDeviceConfigTypeButton.ConfigurationFeature = feature.Wert;
					}
					else
					{
						inputDeviceConfigTypeButton.ConfigurationFeature = 0;
					}
					if (id != null && id.Valid)
					{
						inputDeviceConfigTypeButton.ConfigurationId = id.Wert;
					}
					else
					{
						inputDeviceConfigTypeButton.ConfigurationId = 0;
					}
					break;
				case 2:
					inputDeviceConfigTypePir.SaveVisible = true;
					selectPlugPlayType = 2;
					if (feature.Valid)
					{
						inputDeviceConfigTypePir.ConfigurationFeature = feature.Wert;
					}
					else
					{
						inputDeviceConfigTypePir.ConfigurationFeature = 0;
					}
					if (id != null && id.Valid)
					{
						inputDeviceConfigTypePir.ConfigurationId = id.Wert;
					}
					else
					{
						inputDeviceConfigTypePir.ConfigurationId = 0;
					}
					break;
				case 3:
					inputDeviceConfigTypeLightSensor.SaveVisible = true;
					selectPlugPlayType = 3;
					if (feature.Valid)
					{
						inputDeviceConfigTypeLightSensor.ConfigurationFeature = feature.Wert;
					}
					else
					{
						inputDeviceConfigTypeLightSensor.ConfigurationFeature = 0;
					}
					if (id != null && id.Valid)
					{
						inputDeviceConfigTypeLightSensor.ConfigurationId = id.Wert;
					}
					else
					{
						inputDeviceConfigTypeLightSensor.ConfigurationId = 0;
					}
					break;
				case 5:
					inputDeviceConfigTypeEncoder.SaveVisible = true;
					selectPlugPlayType = 5;
					if (feature.Valid)
					{
						inputDeviceConfigTypeEncoder.ConfigurationFeature = feature.Wert;
					}
					else
					{
						inputDeviceConfigTypeEncoder.ConfigurationFeature = 0;
					}
					if (id != null && id.Valid)
					{
						inputDeviceConfigTypeEncoder.ConfigurationId = id.Wert;
					}
					else
					{
						inputDeviceConfigTypeEncoder.ConfigurationId = 0;
					}
					break;
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// All four editors sit at (0,0). The light sensor, added first, is frontmost in z-order,
		/// so each editor's Visible state decides which one shows.
		/// </summary>
		private void InitializeComponent()
		{
			this.inputDeviceConfigTypeButton = new DaliInputDevice.Controls.InputDeviceConfigTypeButton();
			this.inputDeviceConfigTypePir = new DaliInputDevice.Controls.InputDeviceConfigTypePir();
			this.inputDeviceConfigTypeEncoder = new DaliInputDevice.Controls.InputDeviceConfigTypeEncoder();
			this.inputDeviceConfigTypeLightSensor = new DaliInputDevice.Controls.InputDeviceConfigTypeLightSensor();
			base.SuspendLayout();
			this.inputDeviceConfigTypeButton.ConfigurationId = 0;
			this.inputDeviceConfigTypeButton.Location = new System.Drawing.Point(0, 0);
			this.inputDeviceConfigTypeButton.Name = "inputDeviceConfigTypeButton";
			this.inputDeviceConfigTypeButton.SaveVisible = true;
			this.inputDeviceConfigTypeButton.Size = new System.Drawing.Size(141, 197);
			this.inputDeviceConfigTypeButton.TabIndex = 0;
			this.inputDeviceConfigTypePir.ConfigurationId = 0;
			this.inputDeviceConfigTypePir.Location = new System.Drawing.Point(0, 0);
			this.inputDeviceConfigTypePir.Name = "inputDeviceConfigTypePir";
			this.inputDeviceConfigTypePir.SaveVisible = true;
			this.inputDeviceConfigTypePir.Size = new System.Drawing.Size(144, 200);
			this.inputDeviceConfigTypePir.TabIndex = 1;
			this.inputDeviceConfigTypeEncoder.ConfigurationId = 0;
			this.inputDeviceConfigTypeEncoder.Location = new System.Drawing.Point(0, 0);
			this.inputDeviceConfigTypeEncoder.Name = "inputDeviceConfigTypeEncoder";
			this.inputDeviceConfigTypeEncoder.SaveVisible = true;
			this.inputDeviceConfigTypeEncoder.Size = new System.Drawing.Size(141, 197);
			this.inputDeviceConfigTypeEncoder.TabIndex = 2;
			this.inputDeviceConfigTypeLightSensor.ConfigurationId = 0;
			this.inputDeviceConfigTypeLightSensor.Location = new System.Drawing.Point(0, 0);
			this.inputDeviceConfigTypeLightSensor.Name = "inputDeviceConfigTypeLightSensor";
			this.inputDeviceConfigTypeLightSensor.SaveVisible = true;
			this.inputDeviceConfigTypeLightSensor.Size = new System.Drawing.Size(141, 197);
			this.inputDeviceConfigTypeLightSensor.TabIndex = 3;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			base.Controls.Add(this.inputDeviceConfigTypeLightSensor);
			base.Controls.Add(this.inputDeviceConfigTypeEncoder);
			base.Controls.Add(this.inputDeviceConfigTypePir);
			base.Controls.Add(this.inputDeviceConfigTypeButton);
			base.Name = "InputDeviceConfig";
			base.Size = new System.Drawing.Size(146, 201);
			base.ResumeLayout(false);
		}
	}
}
