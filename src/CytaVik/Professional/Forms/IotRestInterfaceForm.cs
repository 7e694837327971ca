/*
 * A dialog for sending hand-written REST requests through the RestDeviceAdapter passed to SetData,
 * showing the status in label_Result and the body in textBox_Response. A Send click checks the
 * connection, picks the TCP port from the URL prefix, validates any JSON payload, and calls the
 * adapter method that matches the chosen HTTP method, passing DlgGetStateResult as the callback.
 * Results are marshalled to the UI thread through DlgGetStateResult, which invokes
 * DlgDlgGetStateResult. The URL list and last valid payload are static, so they carry over to
 * later instances of the form within the process. A one-shot timer path can re-run the send while
 * the Repeat box is checked.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Data;
using System.IO;
using static CloudEmma.RestDeviceResult;
using System.Net.NetworkInformation;
using Common;

namespace CytaVik.Professional.Forms
{
	public partial class IotRestInterfaceForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Set only by SetData, so SetData must be called before Send; if it is null, the resulting
		/// exception lands in the catch of btn_Send_Click.
		/// </summary>
		private CloudEmma.RestDeviceAdapter restDeviceAdapter;
		/// <summary>
		/// Shared by every instance; filled with the default paths on the first Load only, then
		/// extended with each URL that returned HTTP 200.
		/// </summary>
		private static Common.StringContainer urlContainer;
		/// <summary>
		/// Holds the last payload that parsed as JSON; Load restores it into the payload box.
		/// </summary>
		private static string lastPayload;
		/// <summary>
		/// Reused across sends, so it is cleared before every parse.
		/// </summary>
		private Common.JsonConverter jsonConverter = new Common.JsonConverter();
		private System.Threading.Timer repeatTimer;
		private int repeatCount;

		public IotRestInterfaceForm()
		{
			InitializeComponent();
		}

		private void RestInterfaceForm_Load(object sender, EventArgs e)
		{
			btn_Cancel.Text = Resource.GetString("IDS_B_Close");

			// Methode
			comboBox_Method.Items.Add("GET");
			comboBox_Method.Items.Add("PUT");
			comboBox_Method.Items.Add("POST");
			comboBox_Method.Items.Add("PATCH");
			comboBox_Method.Items.Add("DELETE");
			comboBox_Method.Text = "GET";

			// Only the first form to load seeds the defaults; later loads just copy the grown
			// list.
			if (urlContainer == null)
			{
				urlContainer = new Common.StringContainer();
				urlContainer.Add("/api/bmsapi/application-controller/info");
				urlContainer.Add("/api/bmsapi/application-controller/state");
				urlContainer.Add("/api/bmsapi/groups");
				urlContainer.Add("/api/bmsapi/groups/0/state");
				urlContainer.Add("/api/bmsapi/dali-devices");
				urlContainer.Add("/api/bmsapi/property-scheduler-profiles/active");
				urlContainer.Add("/api/v1/about");
				urlContainer.Add("/api/v1/projects");
			}
			for (int i=0; i<urlContainer.Count; i++)
			{
				comboBox_URL.Items.Add(urlContainer[i]);
			}

			if(lastPayload != null)
			{
				textBox_Payload.Text = lastPayload;
			}
		}

		/// <summary>
		/// Disposing the timer stops a pending repeat from firing after the dialog closes.
		/// </summary>
		private void IotRestInterfaceForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (repeatTimer != null)
			{
				repeatTimer.Dispose();
				repeatTimer = null;
			}
		}

		public void SetData(CloudEmma.RestDeviceAdapter parRestDeviceAdapter)
		{
			restDeviceAdapter = parRestDeviceAdapter;
		}

		private void comboBox_Method_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdatePayload();
		}

		private void btn_Send_Click(object sender, EventArgs e)
		{
			// Overwritten below by the URL check; every accepted URL sets the port explicitly.
			string tcpPort = "27020";
			Common.JsonItem dataJsonItem = null;
			string selectedFile = null;
			bool fileMode = false;
			CloudEmma.RestDeviceResult restDeviceResult = null;

			textBox_Response.Text = string.Empty;
			label_Result.Text = string.Empty;

			try
			{
				if(!restDeviceAdapter.CheckConnection())
				{
					label_Result.Text = "ERROR - Connection not possible";
					return;
				}

				// Check Server und Port
				if (string.IsNullOrEmpty(comboBox_URL.Text))
				{
					textBox_Response.Text = "Error: URL missing";
					return;
				}
				// The path must start with "/": "/api/bmsapi/groups" splits to ["", "api",
				// "bmsapi", "groups"] (4 parts, accepted), while "/api/v1" gives 3 parts and is
				// rejected as too short.
				var urlSplit = comboBox_URL.Text.Split('/');
				if ((urlSplit == null) || (urlSplit.Length < 4))
				{
					textBox_Response.Text = "Error: URL to short";
					return;
				}
				// The second path segment selects the port: bmsapi uses 27020, v1 uses 5000, and
				// anything else is refused.
				if ((urlSplit[0] == "") && (urlSplit[1] == "api") && (urlSplit[2] == "bmsapi"))
				{
					tcpPort = "27020";
				}
				else if ((urlSplit[0] == "") && (urlSplit[1] == "api") && (urlSplit[2] == "v1"))
				{
					tcpPort = "5000";
				}
				else
				{
					textBox_Response.Text = "Error: URL invalid";
					return;
				}

				// Post Body-Daten
				string method = comboBox_Method.Text;
				// Only body-carrying methods read the payload; an empty JSON box leaves
				// dataJsonItem null and the request is sent without a body.
				if ((method == "PUT") || (method == "POST") || (method == "PATCH"))
				{
					if (radioButton_File.Checked)
					{
						fileMode = true;
						selectedFile = label_SelectFile.Text;
						if (string.IsNullOrEmpty(selectedFile))
						{
							System.Windows.Forms.MessageBox.Show("File payload not selected");
							return;
						}
					}
					else
					{
						fileMode = false;
						if (!string.IsNullOrEmpty(textBox_Payload.Text))
						{
							jsonConverter.Clear();
							string jsonData = textBox_Payload.Text;
							// On success the box is rewritten with the re-serialised JSON and
							// remembered in lastPayload; invalid JSON aborts before any request is
							// made.
							dataJsonItem = jsonConverter.Parse(ref jsonData);
							if (dataJsonItem != null)
							{
								textBox_Payload.Text = dataJsonItem.ToJsonString();
								lastPayload = textBox_Payload.Text;
							}
							else
							{
								System.Windows.Forms.MessageBox.Show("Payload is not valid JSON");
								return;
							}
						}
					}
				}

				progressControl.StartShowDefaultActivity();

				method = comboBox_Method.Text;
				switch (method)
				{
					case "GET":
						// DlgGetStateResult may be called later from another thread; it is also
						// called directly below when the call returns Ok synchronously.
						restDeviceResult = restDeviceAdapter.DoCallRestGet(comboBox_URL.Text, tcpPort, "gzip", DlgGetStateResult, 0);
						break;

					case "PUT":
						// UpdatePayload disables File and checks Json for PUT and PATCH, so this
						// branch is not reached from the UI; if it were, restDeviceResult stays
						// null and only the progress is stopped.
						if(fileMode)
						{
							// In der GUI nicht möglich File im PUT
						}
						else
						{
							restDeviceResult = restDeviceAdapter.DoCallRestPut(comboBox_URL.Text, tcpPort, dataJsonItem, "gzip", DlgGetStateResult, null);
						}
						break;

					case "POST":
						if (fileMode)
						{
							// The whole file is read into memory; unlike the other calls no port
							// is passed, and a read failure goes to the catch.
							byte[] fileContent = File.ReadAllBytes(selectedFile);
							restDeviceResult = restDeviceAdapter.DoCallRestPostBinary(comboBox_URL.Text, fileContent, "gzip", DlgGetStateResult, null);
						}
						else
						{
							restDeviceResult = restDeviceAdapter.DoCallRestPost (comboBox_URL.Text, tcpPort, dataJsonItem, "gzip", DlgGetStateResult);
						}
						break;

					case "PATCH":
						if (fileMode)
						{
							// In der GUI nicht möglich File im PATCH
						}
						else
						{
							restDeviceResult = restDeviceAdapter.DoCallRestPatch(comboBox_URL.Text, tcpPort, dataJsonItem, "gzip", DlgGetStateResult, null);
						}
						break;

					case "DELETE":
						restDeviceResult = restDeviceAdapter.DoCallRestDelete(comboBox_URL.Text, tcpPort, DlgGetStateResult, null);
						break;
				}

				// Ok is displayed through the callback, Error shows a message box, and any other
				// result leaves the progress running until the callback stops it.
				if (restDeviceResult != null)
				{
					switch (restDeviceResult.result)
					{
						case CloudEmma.RestDeviceResult.TypeResult.Ok:
							DlgGetStateResult(restDeviceResult);
							progressControl.StopShowDefaultActivity();
							break;
						case CloudEmma.RestDeviceResult.TypeResult.Error:
							progressControl.StopShowDefaultActivity();
							System.Windows.Forms.MessageBox.Show("Connection to the device not possible");
							break;
						default:
							break;
					}
				}
				else
				{
					progressControl.StopShowDefaultActivity();
				}
			}
			catch
			{
				// Any exception in the send path ends here, including a missing adapter, a file
				// read error or a failing adapter call.
				progressControl.StopShowDefaultActivity();
				label_Result.Text = "ERROR - Function not possible";
			}
		}

		// ------------------------------------------------------------------------

		private delegate void TypeDlgStateResult(CloudEmma.RestDeviceResult parRestDeviceResult);

		/// <summary>
		/// Uses Invoke, so a worker-thread caller waits until the UI has been updated; any
		/// exception from the invoke or the display is swallowed.
		/// </summary>
		private void DlgGetStateResult(CloudEmma.RestDeviceResult parRestDeviceResult)
		{
			try
			{
				if (this.InvokeRequired)
				{
					TypeDlgStateResult d = new TypeDlgStateResult(DlgDlgGetStateResult);
					this.Invoke(d, new object[] { parRestDeviceResult });
				}
				else
				{
					DlgDlgGetStateResult(parRestDeviceResult);
				}
			}
			catch 
			{

			}
		}

		private void DlgDlgGetStateResult(CloudEmma.RestDeviceResult parRestDeviceResult)
		{
			progressControl.StopShowDefaultActivity();

			if (parRestDeviceResult.result == CloudEmma.RestDeviceResult.TypeResult.Ok)
			{
				// Only 200 counts as success: a 204, for example, shows "ERROR 204" and its URL is
				// not remembered.
				if (parRestDeviceResult.httpStatusCode == 200)
				{
					label_Result.Text = "OK " + parRestDeviceResult.httpStatusCode.ToString();

					if(parRestDeviceResult.bodyAsJsonItem != null)
					{
						textBox_Response.Text = parRestDeviceResult.bodyAsJsonItem.ToJsonString();
					}
					else
					{
						textBox_Response.Text = "No json response";
					}

					// A file body replaces the JSON text and is offered for saving; cancelling the
					// dialog discards the bytes.
					if (parRestDeviceResult.typeBody == CloudEmma.RestDeviceResult.TypeBody.File)
					{
						textBox_Response.Text = "Binary data as response -> write to file";

						SaveFileDialog saveFileDialog = new SaveFileDialog();
						saveFileDialog.Title = "Save response file";
						saveFileDialog.Filter = "* (*.*)|*.*";
						saveFileDialog.DefaultExt = "txt";
						if (!string.IsNullOrEmpty(parRestDeviceResult.fileName))
						{
							saveFileDialog.FileName = parRestDeviceResult.fileName;
						}
						if (saveFileDialog.ShowDialog() == DialogResult.OK)
						{
							var fileStream = File.Create(saveFileDialog.FileName);
							var writer = new BinaryWriter(fileStream);
							writer.Write(parRestDeviceResult.bodyAsBinary);
							writer.Flush();
							writer.Close();
						};
					}

					// The URL is remembered both in this combo box and in the static container, so
					// later dialogs offer it too.
					if (!comboBox_URL.Items.Contains(parRestDeviceResult.debugUrl))
					{
						comboBox_URL.Items.Add(parRestDeviceResult.debugUrl);
					}
					if (!urlContainer.Exist(parRestDeviceResult.debugUrl))
					{
						urlContainer.Add(parRestDeviceResult.debugUrl);
					}
				}
				else
				{
					label_Result.Text = "ERROR " + parRestDeviceResult.httpStatusCode.ToString();
				}
			}
			else
			{
				label_Result.Text = "ERROR " + parRestDeviceResult.httpStatusCode.ToString();

				if (!string.IsNullOrEmpty(parRestDeviceResult.errorText))
				{
					label_Result.Text += " - " + parRestDeviceResult.errorText;
				}
			}

		}

		private void radioButton_CheckedChanged(object sender, EventArgs e)
		{
			UpdatePayload();
		}
		/// <summary>
		/// POST shows the payload area and allows File mode; PUT and PATCH show it but force Json;
		/// GET, DELETE and any other text hide it. Enabled on the payload box is only ever set to
		/// true here.
		/// </summary>
		private void UpdatePayload()
		{
			bool show = false;
			bool isPost = false;

			switch(comboBox_Method.Text)
			{
				case "GET":
					break;

				case "POST":
					textBox_Payload.Enabled = true;
					show = true;
					isPost = true;
					break;

				case "PUT":
				case "PATCH":
					textBox_Payload.Enabled = true;
					show = true;
					break;

				case "DELETE":
					break;
			}


			if(show)
			{
				label1.Visible = true;
				radioButton_Json.Visible = true;
				radioButton_File.Visible = true;

				if(isPost)
				{
					radioButton_File.Enabled = true;
				}
				else
				{
					radioButton_File.Enabled = false;
					// If File was checked, this raises CheckedChanged and re-enters UpdatePayload,
					// which then lays out the Json controls as this call does.
					radioButton_Json.Checked = true;
				}

				if(radioButton_Json.Checked)
				{
					textBox_Payload.Visible = true;
					label_File.Visible = false;
					label_SelectFile.Visible = false;
					btn_SelectFile.Visible = false;
				}
				else
				{
					textBox_Payload.Visible = false;
					label_File.Visible = true;
					label_SelectFile.Visible = true;
					btn_SelectFile.Visible = true;
				}
			}
			else
			{
				label1.Visible = false;
				radioButton_Json.Visible = false;
				radioButton_File.Visible = false;
				textBox_Payload.Visible = false;
				label_File.Visible = false;
				label_SelectFile.Visible = false;
				btn_SelectFile.Visible = false;
			}
		}

		private void btn_SelectFile_Click(object sender, EventArgs e)
		{
			var fileDialog = new System.Windows.Forms.OpenFileDialog();

			fileDialog.Title = "Open file";
			fileDialog.Filter = "* (*.*)|*.*";
			if (fileDialog.ShowDialog() == DialogResult.OK)
			{ 
				// The path is kept as the label's text, which btn_Send_Click reads back as the
				// file to post.
				label_SelectFile.Text = fileDialog.FileName;
			}
		}

		private void btn_Cancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		// -------------------------------------------------------------------------------
		// Repeat
		// -------------------------------------------------------------------------------

		private void StartRepeatTimer()
		{
			if (repeatTimer != null)
			{
				repeatTimer.Dispose();
				repeatTimer = null;
			}
			// One-shot timer: due after 31 s, period Infinite, so each repeat needs a new timer.
			repeatTimer = new System.Threading.Timer(DlgRepeatTimer, null, 31 * 1000, System.Threading.Timeout.Infinite);		// 31s
		}

		/// <summary>
		/// Runs on a thread-pool thread; it drops its own timer before marshalling to the UI
		/// thread.
		/// </summary>
		public void DlgRepeatTimer(object state)
		{
			if (repeatTimer != null)
			{
				repeatTimer.Dispose();
				repeatTimer = null;
			}
			DlgRepeat();
		}

		private delegate void TypeDlgRepeat();
		private void DlgRepeat()
		{
			try
			{
				if (this.InvokeRequired)
				{
					TypeDlgRepeat d = new TypeDlgRepeat(DlgRepeatAction);
					this.Invoke(d);
				}
				else
				{
					DlgRepeatAction();
				}
			}
			catch
			{

			}

		}
		/// <summary>
		/// Re-sends only while the Repeat box (hidden in the designer) is checked; the click
		/// handler ignores its null arguments.
		/// </summary>
		private void DlgRepeatAction()
		{
			if (checkBox_Repeat.Checked)
			{
				btn_Send_Click(null, null);
				repeatCount++;
			}
		}

	}
}
