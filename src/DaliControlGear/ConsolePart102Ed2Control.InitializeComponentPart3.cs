/*
 * Lays out the addressing, blink-test and memory-bank controls and wires their event handlers.
 */
using System;
using Common.Controls;
using System.Windows.Forms;
using Common.Forms;
using Common;

namespace DaliControlGear
{
	public partial class ConsolePart102Ed2Control : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Every field used here must already be constructed before this runs.
		/// </summary>
		private void InitializeComponentPart3()
		{
			this.groupBox10.Controls.Add(this.jaNein_Compare);
			this.groupBox10.Controls.Add(this.label109);
			this.groupBox10.Controls.Add(this.label107);
			this.groupBox10.Controls.Add(this.label106);
			this.groupBox10.Controls.Add(this.btn_AutoStop);
			this.groupBox10.Controls.Add(this.btn_Random);
			this.groupBox10.Controls.Add(this.label_Auto);
			this.groupBox10.Controls.Add(this.btn_Auto);
			this.groupBox10.Controls.Add(this.btn_Withdraw);
			this.groupBox10.Controls.Add(this.btn_Compare);
			this.groupBox10.Controls.Add(this.btn_SearchLow);
			this.groupBox10.Controls.Add(this.btn_SearchMid);
			this.groupBox10.Controls.Add(this.btn_SearchHigh);
			this.groupBox10.Controls.Add(this.label90);
			this.groupBox10.Controls.Add(this.label101);
			this.groupBox10.Controls.Add(this.label100);
			this.groupBox10.Controls.Add(this.label102);
			this.groupBox10.Controls.Add(this.label104);
			this.groupBox10.Controls.Add(this.label105);
			this.groupBox10.Controls.Add(this.label108);
			this.groupBox10.Location = new System.Drawing.Point(8, 148);
			this.groupBox10.Name = "groupBox10";
			this.groupBox10.Size = new System.Drawing.Size(392, 192);
			this.groupBox10.TabIndex = 172;
			this.groupBox10.TabStop = false;
			this.groupBox10.Text = "Random/Search-Address";
			//
			// label109
			//
			this.label109.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
			this.label109.Location = new System.Drawing.Point(148, 16);
			this.label109.Name = "label109";
			this.label109.Size = new System.Drawing.Size(140, 20);
			this.label109.TabIndex = 158;
			this.label109.Text = "Create Random-Address.";
			this.label109.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// label107
			//
			this.label107.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
			this.label107.Location = new System.Drawing.Point(144, 164);
			this.label107.Name = "label107";
			this.label107.Size = new System.Drawing.Size(196, 20);
			this.label107.TabIndex = 156;
			this.label107.Text = "Exclude EVG.";
			this.label107.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// label106
			//
			this.label106.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
			this.label106.Location = new System.Drawing.Point(144, 140);
			this.label106.Name = "label106";
			this.label106.Size = new System.Drawing.Size(196, 20);
			this.label106.TabIndex = 155;
			this.label106.Text = "Random-Address <= Search-Address";
			this.label106.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// btn_AutoStop
			//
			this.btn_AutoStop.Location = new System.Drawing.Point(278, 104);
			this.btn_AutoStop.Name = "btn_AutoStop";
			this.btn_AutoStop.Size = new System.Drawing.Size(40, 21);
			this.btn_AutoStop.TabIndex = 8;
			this.btn_AutoStop.Text = "Stop";
			this.btn_AutoStop.Visible = false;
			this.btn_AutoStop.Click += new System.EventHandler(this.btn_AutoStop_Click);
			//
			// btn_Random
			//
			this.btn_Random.Location = new System.Drawing.Point(12, 16);
			this.btn_Random.Name = "btn_Random";
			this.btn_Random.Size = new System.Drawing.Size(75, 21);
			this.btn_Random.TabIndex = 0;
			this.btn_Random.Text = "Random";
			this.btn_Random.Click += new System.EventHandler(this.btn_Random_Click);
			//
			// label_Auto
			//
			this.label_Auto.BackColor = System.Drawing.Color.Silver;
			this.label_Auto.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label_Auto.Location = new System.Drawing.Point(252, 80);
			this.label_Auto.Name = "label_Auto";
			this.label_Auto.Size = new System.Drawing.Size(88, 22);
			this.label_Auto.TabIndex = 93;
			this.label_Auto.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// btn_Auto
			//
			this.btn_Auto.Location = new System.Drawing.Point(252, 56);
			this.btn_Auto.Name = "btn_Auto";
			this.btn_Auto.Size = new System.Drawing.Size(88, 21);
			this.btn_Auto.TabIndex = 8;
			this.btn_Auto.Text = "Auto Search";
			this.btn_Auto.Click += new System.EventHandler(this.btn_Auto_Click);
			//
			// btn_Withdraw
			//
			this.btn_Withdraw.Location = new System.Drawing.Point(8, 164);
			this.btn_Withdraw.Name = "btn_Withdraw";
			this.btn_Withdraw.Size = new System.Drawing.Size(75, 21);
			this.btn_Withdraw.TabIndex = 10;
			this.btn_Withdraw.Text = "Withdraw";
			this.btn_Withdraw.Click += new System.EventHandler(this.btn_Withdraw_Click);
			//
			// btn_Compare
			//
			this.btn_Compare.Location = new System.Drawing.Point(8, 140);
			this.btn_Compare.Name = "btn_Compare";
			this.btn_Compare.Size = new System.Drawing.Size(75, 21);
			this.btn_Compare.TabIndex = 9;
			this.btn_Compare.Text = "Compare";
			this.btn_Compare.Click += new System.EventHandler(this.btn_Compare_Click);
			//
			// btn_SearchLow
			//
			this.btn_SearchLow.Location = new System.Drawing.Point(116, 100);
			this.btn_SearchLow.Name = "btn_SearchLow";
			this.btn_SearchLow.Size = new System.Drawing.Size(96, 21);
			this.btn_SearchLow.TabIndex = 6;
			this.btn_SearchLow.Text = "--> Search Low";
			this.btn_SearchLow.Click += new System.EventHandler(this.btn_SearchLow_Click);
			//
			// btn_SearchMid
			//
			this.btn_SearchMid.Location = new System.Drawing.Point(116, 76);
			this.btn_SearchMid.Name = "btn_SearchMid";
			this.btn_SearchMid.Size = new System.Drawing.Size(96, 21);
			this.btn_SearchMid.TabIndex = 4;
			this.btn_SearchMid.Text = "--> Search Mid";
			this.btn_SearchMid.Click += new System.EventHandler(this.btn_SearchMid_Click);
			//
			// btn_SearchHigh
			//
			this.btn_SearchHigh.Location = new System.Drawing.Point(116, 52);
			this.btn_SearchHigh.Name = "btn_SearchHigh";
			this.btn_SearchHigh.Size = new System.Drawing.Size(96, 21);
			this.btn_SearchHigh.TabIndex = 2;
			this.btn_SearchHigh.Text = "--> Search High";
			this.btn_SearchHigh.Click += new System.EventHandler(this.btn_SearchHigh_Click);
			//
			// label90
			//
			this.label90.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
			this.label90.Location = new System.Drawing.Point(8, 56);
			this.label90.Name = "label90";
			this.label90.Size = new System.Drawing.Size(210, 12);
			this.label90.TabIndex = 119;
			//
			// label101
			//
			this.label101.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
			this.label101.Location = new System.Drawing.Point(8, 104);
			this.label101.Name = "label101";
			this.label101.Size = new System.Drawing.Size(210, 12);
			this.label101.TabIndex = 150;
			//
			// label100
			//
			this.label100.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
			this.label100.Location = new System.Drawing.Point(8, 80);
			this.label100.Name = "label100";
			this.label100.Size = new System.Drawing.Size(210, 12);
			this.label100.TabIndex = 149;
			//
			// label102
			//
			this.label102.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
			this.label102.Location = new System.Drawing.Point(282, 52);
			this.label102.Name = "label102";
			this.label102.Size = new System.Drawing.Size(32, 74);
			this.label102.TabIndex = 7;
			//
			// label104
			//
			this.label104.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
			this.label104.Location = new System.Drawing.Point(4, 144);
			this.label104.Name = "label104";
			this.label104.Size = new System.Drawing.Size(164, 12);
			this.label104.TabIndex = 153;
			//
			// label105
			//
			this.label105.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
			this.label105.Location = new System.Drawing.Point(4, 168);
			this.label105.Name = "label105";
			this.label105.Size = new System.Drawing.Size(168, 12);
			this.label105.TabIndex = 10;
			//
			// label108
			//
			this.label108.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
			this.label108.Location = new System.Drawing.Point(8, 20);
			this.label108.Name = "label108";
			this.label108.Size = new System.Drawing.Size(288, 12);
			this.label108.TabIndex = 0;
			//
			// groupBox13
			//
			this.groupBox13.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.groupBox13.Controls.Add(this.byteControl_ExistShortAddress);
			this.groupBox13.Controls.Add(this.jaNein_ExistShortAddress);
			this.groupBox13.Controls.Add(this.btn_QueryShortAddressExist);
			this.groupBox13.Controls.Add(this.label113);
			this.groupBox13.Location = new System.Drawing.Point(8, 92);
			this.groupBox13.Name = "groupBox13";
			this.groupBox13.Size = new System.Drawing.Size(392, 52);
			this.groupBox13.TabIndex = 171;
			this.groupBox13.TabStop = false;
			this.groupBox13.Text = "For all initialized EVG";
			//
			// btn_QueryShortAddressExist
			//
			this.btn_QueryShortAddressExist.Location = new System.Drawing.Point(116, 21);
			this.btn_QueryShortAddressExist.Name = "btn_QueryShortAddressExist";
			this.btn_QueryShortAddressExist.Size = new System.Drawing.Size(128, 21);
			this.btn_QueryShortAddressExist.TabIndex = 1;
			this.btn_QueryShortAddressExist.Text = "Short Address Exists?";
			this.btn_QueryShortAddressExist.Click += new System.EventHandler(this.btn_QueryShortAddressExist_Click);
			//
			// label113
			//
			this.label113.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
			this.label113.Location = new System.Drawing.Point(8, 25);
			this.label113.Name = "label113";
			this.label113.Size = new System.Drawing.Size(292, 12);
			this.label113.TabIndex = 161;
			//
			// groupBox14
			//
			this.groupBox14.Controls.Add(this.combo_Address);
			this.groupBox14.Controls.Add(this.radio_InitialiseOhne);
			this.groupBox14.Controls.Add(this.radio_InitialiseAddress);
			this.groupBox14.Controls.Add(this.radio_InitialiseAll);
			this.groupBox14.Controls.Add(this.btn_Terminate);
			this.groupBox14.Controls.Add(this.label_InitialiseTimer);
			this.groupBox14.Controls.Add(this.btn_Initialise);
			this.groupBox14.Location = new System.Drawing.Point(8, 8);
			this.groupBox14.Name = "groupBox14";
			this.groupBox14.Size = new System.Drawing.Size(392, 80);
			this.groupBox14.TabIndex = 170;
			this.groupBox14.TabStop = false;
			//
			// combo_Address
			//
			this.combo_Address.Location = new System.Drawing.Point(288, 36);
			this.combo_Address.Name = "combo_Address";
			this.combo_Address.Size = new System.Drawing.Size(60, 21);
			this.combo_Address.TabIndex = 5;
			this.combo_Address.Visible = false;
			//
			// radio_InitialiseOhne
			//
			this.radio_InitialiseOhne.AutoSize = true;
			this.radio_InitialiseOhne.Location = new System.Drawing.Point(220, 56);
			this.radio_InitialiseOhne.Name = "radio_InitialiseOhne";
			this.radio_InitialiseOhne.Size = new System.Drawing.Size(62, 17);
			this.radio_InitialiseOhne.TabIndex = 4;
			this.radio_InitialiseOhne.Text = "Without";
			this.radio_InitialiseOhne.UseVisualStyleBackColor = true;
			this.radio_InitialiseOhne.Click += new System.EventHandler(this.radio_Initialise_Click);
			//
			// radio_InitialiseAddress
			//
			this.radio_InitialiseAddress.AutoSize = true;
			this.radio_InitialiseAddress.Location = new System.Drawing.Point(220, 36);
			this.radio_InitialiseAddress.Name = "radio_InitialiseAddress";
			this.radio_InitialiseAddress.Size = new System.Drawing.Size(63, 17);
			this.radio_InitialiseAddress.TabIndex = 3;
			this.radio_InitialiseAddress.Text = "Address";
			this.radio_InitialiseAddress.UseVisualStyleBackColor = true;
			this.radio_InitialiseAddress.Click += new System.EventHandler(this.radio_Initialise_Click);
			//
			// radio_InitialiseAll
			//
			this.radio_InitialiseAll.AutoSize = true;
			this.radio_InitialiseAll.Checked = true;
			this.radio_InitialiseAll.Location = new System.Drawing.Point(220, 16);
			this.radio_InitialiseAll.Name = "radio_InitialiseAll";
			this.radio_InitialiseAll.Size = new System.Drawing.Size(36, 17);
			this.radio_InitialiseAll.TabIndex = 2;
			this.radio_InitialiseAll.TabStop = true;
			this.radio_InitialiseAll.Text = "All";
			this.radio_InitialiseAll.UseVisualStyleBackColor = true;
			this.radio_InitialiseAll.Click += new System.EventHandler(this.radio_Initialise_Click);
			//
			// btn_Terminate
			//
			this.btn_Terminate.Location = new System.Drawing.Point(8, 48);
			this.btn_Terminate.Name = "btn_Terminate";
			this.btn_Terminate.Size = new System.Drawing.Size(75, 22);
			this.btn_Terminate.TabIndex = 1;
			this.btn_Terminate.Text = "Terminate";
			this.btn_Terminate.Click += new System.EventHandler(this.btn_Terminate_Click);
			//
			// label_InitialiseTimer
			//
			this.label_InitialiseTimer.BackColor = System.Drawing.Color.Silver;
			this.label_InitialiseTimer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label_InitialiseTimer.Location = new System.Drawing.Point(104, 16);
			this.label_InitialiseTimer.Name = "label_InitialiseTimer";
			this.label_InitialiseTimer.Size = new System.Drawing.Size(64, 23);
			this.label_InitialiseTimer.TabIndex = 59;
			this.label_InitialiseTimer.Text = "0:00";
			this.label_InitialiseTimer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// btn_Initialise
			//
			this.btn_Initialise.Location = new System.Drawing.Point(8, 16);
			this.btn_Initialise.Name = "btn_Initialise";
			this.btn_Initialise.Size = new System.Drawing.Size(75, 22);
			this.btn_Initialise.TabIndex = 0;
			this.btn_Initialise.Text = "Initialise";
			this.btn_Initialise.Click += new System.EventHandler(this.btn_Initialise_Click);
			//
			// tabTest
			//
			this.tabTest.Controls.Add(this.groupBox19);
			this.tabTest.Location = new System.Drawing.Point(4, 22);
			this.tabTest.Name = "tabTest";
			this.tabTest.Padding = new System.Windows.Forms.Padding(3);
			this.tabTest.Size = new System.Drawing.Size(428, 452);
			this.tabTest.TabIndex = 8;
			this.tabTest.Text = "Test";
			this.tabTest.UseVisualStyleBackColor = true;
			//
			// groupBox19
			//
			this.groupBox19.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.groupBox19.Controls.Add(this.btn_Start);
			this.groupBox19.Controls.Add(this.btn_Stop);
			this.groupBox19.Location = new System.Drawing.Point(32, 42);
			this.groupBox19.Name = "groupBox19";
			this.groupBox19.Size = new System.Drawing.Size(390, 100);
			this.groupBox19.TabIndex = 10;
			this.groupBox19.TabStop = false;
			this.groupBox19.Text = "Blink";
			//
			// btn_Start
			//
			this.btn_Start.Location = new System.Drawing.Point(29, 23);
			this.btn_Start.Name = "btn_Start";
			this.btn_Start.Size = new System.Drawing.Size(75, 23);
			this.btn_Start.TabIndex = 8;
			this.btn_Start.Text = "Start";
			this.btn_Start.UseVisualStyleBackColor = true;
			this.btn_Start.Click += new System.EventHandler(this.btn_Start_Click);
			//
			// btn_Stop
			//
			this.btn_Stop.Enabled = false;
			this.btn_Stop.Location = new System.Drawing.Point(29, 61);
			this.btn_Stop.Name = "btn_Stop";
			this.btn_Stop.Size = new System.Drawing.Size(75, 23);
			this.btn_Stop.TabIndex = 9;
			this.btn_Stop.Text = "Stop";
			this.btn_Stop.UseVisualStyleBackColor = true;
			this.btn_Stop.Click += new System.EventHandler(this.btn_Stop_Click);
			//
			// tabPage1
			//
			this.tabPage1.Controls.Add(this.groupBox21);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(428, 452);
			this.tabPage1.TabIndex = 9;
			this.tabPage1.Text = "Bank 0";
			this.tabPage1.UseVisualStyleBackColor = true;
			//
			// groupBox21
			//
			this.groupBox21.Controls.Add(this.label80);
			this.groupBox21.Controls.Add(this.label_Bank0_Ed2_BusUnitConfiguration);
			this.groupBox21.Controls.Add(this.label_Bank0_Ed2_HardwareMinor);
			this.groupBox21.Controls.Add(this.label148);
			this.groupBox21.Controls.Add(this.label_Bank0_Ed2_HardwareMajor);
			this.groupBox21.Controls.Add(this.label_Bank0_Ed2_CountControlGear);
			this.groupBox21.Controls.Add(this.label_Bank0_Ed2_Part103);
			this.groupBox21.Controls.Add(this.label_Bank0_Ed2_Part102);
			this.groupBox21.Controls.Add(this.label147);
			this.groupBox21.Controls.Add(this.label_Bank0_Ed2_DeviceIndex);
			this.groupBox21.Controls.Add(this.label146);
			this.groupBox21.Controls.Add(this.label_Bank0_Ed2_CountControlDevice);
			this.groupBox21.Controls.Add(this.label145);
			this.groupBox21.Controls.Add(this.label_Bank0_Ed2_Part101);
			this.groupBox21.Controls.Add(this.label144);
			this.groupBox21.Controls.Add(this.label_Bank0_Ed2_SerialNumber);
			this.groupBox21.Controls.Add(this.label143);
			this.groupBox21.Controls.Add(this.label142);
			this.groupBox21.Controls.Add(this.label48);
			this.groupBox21.Controls.Add(this.label_Bank0_ExtendedSerialNumber);
			this.groupBox21.Controls.Add(this.check_Hex);
			this.groupBox21.Controls.Add(this.label59);
			this.groupBox21.Controls.Add(this.btn_ReadBank0);
			this.groupBox21.Controls.Add(this.label60);
			this.groupBox21.Controls.Add(this.label61);
			this.groupBox21.Controls.Add(this.label62);
			this.groupBox21.Controls.Add(this.label63);
			this.groupBox21.Controls.Add(this.label64);
			this.groupBox21.Controls.Add(this.label_Bank0_SerialNumber);
			this.groupBox21.Controls.Add(this.label_Bank0_Version);
			this.groupBox21.Controls.Add(this.label_Bank0_GTIN);
			this.groupBox21.Controls.Add(this.label_Bank0_ChecksumSoll);
			this.groupBox21.Controls.Add(this.label_Bank0_MaxBank);
			this.groupBox21.Controls.Add(this.label_Bank0_Checksum);
			this.groupBox21.Controls.Add(this.label_Bank0_MaxAddress);
			this.groupBox21.Location = new System.Drawing.Point(8, 8);
			this.groupBox21.Name = "groupBox21";
			this.groupBox21.Size = new System.Drawing.Size(412, 435);
			this.groupBox21.TabIndex = 162;
			this.groupBox21.TabStop = false;
			this.groupBox21.Text = "Memory Bank 0";
			//
			// label80
			//
			this.label80.ForeColor = System.Drawing.Color.Blue;
			this.label80.Location = new System.Drawing.Point(3, 392);
			this.label80.Name = "label80";
			this.label80.Size = new System.Drawing.Size(145, 20);
			this.label80.TabIndex = 179;
			this.label80.Text = "Bus unit configuration:";
			this.label80.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// label148
			//
			this.label148.ForeColor = System.Drawing.Color.Blue;
			this.label148.Location = new System.Drawing.Point(0, 272);
			this.label148.Name = "label148";
			this.label148.Size = new System.Drawing.Size(148, 20);
			this.label148.TabIndex = 176;
			this.label148.Text = "Hardware version ( xx.yy ):";
			this.label148.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// label147
			//
			this.label147.ForeColor = System.Drawing.Color.Blue;
			this.label147.Location = new System.Drawing.Point(46, 362);
			this.label147.Name = "label147";
			this.label147.Size = new System.Drawing.Size(102, 20);
			this.label147.TabIndex = 171;
			this.label147.Text = "Device index:";
			this.label147.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// label146
			//
			this.label146.ForeColor = System.Drawing.Color.Blue;
			this.label146.Location = new System.Drawing.Point(3, 332);
			this.label146.Name = "label146";
			this.label146.Size = new System.Drawing.Size(145, 20);
			this.label146.TabIndex = 169;
			this.label146.Text = "Count control device - gear:";
			this.label146.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// label145
			//
			this.label145.ForeColor = System.Drawing.Color.Blue;
			this.label145.Location = new System.Drawing.Point(0, 302);
			this.label145.Name = "label145";
			this.label145.Size = new System.Drawing.Size(148, 20);
			this.label145.TabIndex = 167;
			this.label145.Text = "Version part 101 - 102 - 103:";
			this.label145.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// label144
			//
			this.label144.ForeColor = System.Drawing.Color.Blue;
			this.label144.Location = new System.Drawing.Point(25, 242);
			this.label144.Name = "label144";
			this.label144.Size = new System.Drawing.Size(123, 20);
			this.label144.TabIndex = 165;
			this.label144.Text = "Serial Number (8 byte):";
			this.label144.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// label143
			//
			this.label143.BackColor = System.Drawing.Color.DarkGray;
			this.label143.Location = new System.Drawing.Point(59, 232);
			this.label143.Name = "label143";
			this.label143.Size = new System.Drawing.Size(354, 1);
			this.label143.TabIndex = 164;
			//
			// label142
			//
			this.label142.AutoSize = true;
			this.label142.Location = new System.Drawing.Point(8, 226);
			this.label142.Name = "label142";
			this.label142.Size = new System.Drawing.Size(29, 13);
			this.label142.TabIndex = 163;
			this.label142.Text = "Ed 2";
			//
			// label48
			//
			this.label48.ForeColor = System.Drawing.Color.Blue;
			this.label48.Location = new System.Drawing.Point(8, 200);
			this.label48.Name = "label48";
			this.label48.Size = new System.Drawing.Size(140, 20);
			this.label48.TabIndex = 161;
			this.label48.Text = "Extended Serial Number:";
			this.label48.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// label59
			//
			this.label59.ForeColor = System.Drawing.Color.Blue;
			this.label59.Location = new System.Drawing.Point(64, 20);
			this.label59.Name = "label59";
			this.label59.Size = new System.Drawing.Size(84, 20);
			this.label59.TabIndex = 142;
			this.label59.Text = "Max Address:";
			this.label59.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// btn_ReadBank0
			//
			this.btn_ReadBank0.Location = new System.Drawing.Point(276, 20);
			this.btn_ReadBank0.Name = "btn_ReadBank0";
			this.btn_ReadBank0.Size = new System.Drawing.Size(92, 21);
			this.btn_ReadBank0.TabIndex = 141;
			this.btn_ReadBank0.Text = "Read";
			this.btn_ReadBank0.Click += new System.EventHandler(this.btn_ReadBank0_Click);
			//
			// label60
			//
			this.label60.ForeColor = System.Drawing.Color.Blue;
			this.label60.Location = new System.Drawing.Point(68, 76);
			this.label60.Name = "label60";
			this.label60.Size = new System.Drawing.Size(80, 20);
			this.label60.TabIndex = 140;
			this.label60.Text = "Max Bank:";
			this.label60.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// label61
			//
			this.label61.ForeColor = System.Drawing.Color.Blue;
			this.label61.Location = new System.Drawing.Point(80, 48);
			this.label61.Name = "label61";
			this.label61.Size = new System.Drawing.Size(68, 20);
			this.label61.TabIndex = 139;
			this.label61.Text = "Checksum:";
			this.label61.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// label62
			//
			this.label62.ForeColor = System.Drawing.Color.Blue;
			this.label62.Location = new System.Drawing.Point(96, 144);
			this.label62.Name = "label62";
			this.label62.Size = new System.Drawing.Size(52, 20);
			this.label62.TabIndex = 138;
			this.label62.Text = "Version:";
			this.label62.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// label63
			//
			this.label63.ForeColor = System.Drawing.Color.Blue;
			this.label63.Location = new System.Drawing.Point(64, 172);
			this.label63.Name = "label63";
			this.label63.Size = new System.Drawing.Size(84, 20);
			this.label63.TabIndex = 137;
			this.label63.Text = "Serial Number:";
			this.label63.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// label64
			//
			this.label64.ForeColor = System.Drawing.Color.Blue;
			this.label64.Location = new System.Drawing.Point(96, 116);
			this.label64.Name = "label64";
			this.label64.Size = new System.Drawing.Size(52, 20);
			this.label64.TabIndex = 136;
			this.label64.Text = "GTIN:";
			this.label64.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// tabPage2
			//
			this.tabPage2.Controls.Add(this.groupBox22);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(428, 452);
			this.tabPage2.TabIndex = 10;
			this.tabPage2.Text = "Bank 1";
			this.tabPage2.UseVisualStyleBackColor = true;
			//
			// groupBox22
			//
			this.groupBox22.Controls.Add(this.btn_Bank1_LampType_2);
			this.groupBox22.Controls.Add(this.label77);
			this.groupBox22.Controls.Add(this.byteControl_Bank1_LampType_2);
			this.groupBox22.Controls.Add(this.btn_Bank1_LampType_1);
			this.groupBox22.Controls.Add(this.label76);
			this.groupBox22.Controls.Add(this.byteControl_Bank1_LampType_1);
			this.groupBox22.Controls.Add(this.label75);
			this.groupBox22.Controls.Add(this.byteControl_Bank1_DeviceNumber);
			this.groupBox22.Controls.Add(this.btn_Bank1_Subsystem);
			this.groupBox22.Controls.Add(this.label74);
			this.groupBox22.Controls.Add(this.byteControl_Bank1_Subsystem);
			this.groupBox22.Controls.Add(this.btn_bank1_LockByte);
			this.groupBox22.Controls.Add(this.btn_Bank1_Serial);
			this.groupBox22.Controls.Add(this.btn_Bank1_SetGTIN);
			this.groupBox22.Controls.Add(this.label54);
			this.groupBox22.Controls.Add(this.btn_ReadBank1);
			this.groupBox22.Controls.Add(this.label57);
			this.groupBox22.Controls.Add(this.label58);
			this.groupBox22.Controls.Add(this.label65);
			this.groupBox22.Controls.Add(this.label66);
			this.groupBox22.Controls.Add(this.text_Bank1_SerialNumber);
			this.groupBox22.Controls.Add(this.text_Bank1_GTIN);
			this.groupBox22.Controls.Add(this.byteControl_Bank1_LockByte);
			this.groupBox22.Controls.Add(this.label_Bank1_ChecksumSoll);
			this.groupBox22.Controls.Add(this.label_Bank1_Checksum);
			this.groupBox22.Controls.Add(this.label_Bank1_MaxAddress);
			this.groupBox22.Location = new System.Drawing.Point(8, 8);
			this.groupBox22.Name = "groupBox22";
			this.groupBox22.Size = new System.Drawing.Size(416, 292);
			this.groupBox22.TabIndex = 192;
			this.groupBox22.TabStop = false;
			this.groupBox22.Text = "Memory Bank 1";
			//
			// btn_Bank1_LampType_2
			//
			this.btn_Bank1_LampType_2.Location = new System.Drawing.Point(204, 256);
			this.btn_Bank1_LampType_2.Name = "btn_Bank1_LampType_2";
			this.btn_Bank1_LampType_2.Size = new System.Drawing.Size(24, 20);
			this.btn_Bank1_LampType_2.TabIndex = 202;
			this.btn_Bank1_LampType_2.Text = "->";
			this.btn_Bank1_LampType_2.UseVisualStyleBackColor = true;
			this.btn_Bank1_LampType_2.Click += new System.EventHandler(this.btn_Bank1_LampType_2_Click);
			//
			// label77
			//
			this.label77.ForeColor = System.Drawing.Color.Blue;
			this.label77.Location = new System.Drawing.Point(24, 256);
			this.label77.Name = "label77";
			this.label77.Size = new System.Drawing.Size(124, 20);
			this.label77.TabIndex = 200;
			this.label77.Text = "Lamp Type number:";
			this.label77.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// btn_Bank1_LampType_1
			//
			this.btn_Bank1_LampType_1.Location = new System.Drawing.Point(204, 228);
			this.btn_Bank1_LampType_1.Name = "btn_Bank1_LampType_1";
			this.btn_Bank1_LampType_1.Size = new System.Drawing.Size(24, 20);
			this.btn_Bank1_LampType_1.TabIndex = 199;
			this.btn_Bank1_LampType_1.Text = "->";
			this.btn_Bank1_LampType_1.UseVisualStyleBackColor = true;
			this.btn_Bank1_LampType_1.Click += new System.EventHandler(this.btn_Bank1_LampType_1_Click);
			//
			// label76
			//
			this.label76.ForeColor = System.Drawing.Color.Blue;
			this.label76.Location = new System.Drawing.Point(0, 228);
			this.label76.Name = "label76";
			this.label76.Size = new System.Drawing.Size(148, 20);
			this.label76.TabIndex = 197;
			this.label76.Text = "Lamp type number (lockable):";
			this.label76.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// label75
			//
			this.label75.ForeColor = System.Drawing.Color.Blue;
			this.label75.Location = new System.Drawing.Point(52, 200);
			this.label75.Name = "label75";
			this.label75.Size = new System.Drawing.Size(96, 20);
			this.label75.TabIndex = 194;
			this.label75.Text = "Device Number:";
			this.label75.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// btn_Bank1_Subsystem
			//
			this.btn_Bank1_Subsystem.Location = new System.Drawing.Point(204, 172);
			this.btn_Bank1_Subsystem.Name = "btn_Bank1_Subsystem";
			this.btn_Bank1_Subsystem.Size = new System.Drawing.Size(24, 48);
			this.btn_Bank1_Subsystem.TabIndex = 193;
			this.btn_Bank1_Subsystem.Text = "->";
			this.btn_Bank1_Subsystem.UseVisualStyleBackColor = true;
			this.btn_Bank1_Subsystem.Click += new System.EventHandler(this.btn_Bank1_Subsystem_Click);
			//
			// label74
			//
			this.label74.ForeColor = System.Drawing.Color.Blue;
			this.label74.Location = new System.Drawing.Point(68, 172);
			this.label74.Name = "label74";
			this.label74.Size = new System.Drawing.Size(80, 20);
			this.label74.TabIndex = 191;
			this.label74.Text = "Subsystem:";
			this.label74.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// btn_bank1_LockByte
			//
			this.btn_bank1_LockByte.Location = new System.Drawing.Point(204, 76);
			this.btn_bank1_LockByte.Name = "btn_bank1_LockByte";
			this.btn_bank1_LockByte.Size = new System.Drawing.Size(24, 20);
			this.btn_bank1_LockByte.TabIndex = 188;
			this.btn_bank1_LockByte.Text = "->";
			this.btn_bank1_LockByte.UseVisualStyleBackColor = true;
			this.btn_bank1_LockByte.Click += new System.EventHandler(this.btn_bank1_LockByte_Click);
			//
			// btn_Bank1_Serial
			//
			this.btn_Bank1_Serial.Location = new System.Drawing.Point(304, 144);
			this.btn_Bank1_Serial.Name = "btn_Bank1_Serial";
			this.btn_Bank1_Serial.Size = new System.Drawing.Size(24, 20);
			this.btn_Bank1_Serial.TabIndex = 187;
			this.btn_Bank1_Serial.Text = "->";
			this.btn_Bank1_Serial.UseVisualStyleBackColor = true;
			this.btn_Bank1_Serial.Click += new System.EventHandler(this.btn_Bank1_Serial_Click);
			//
			// btn_Bank1_SetGTIN
			//
			this.btn_Bank1_SetGTIN.Location = new System.Drawing.Point(304, 116);
			this.btn_Bank1_SetGTIN.Name = "btn_Bank1_SetGTIN";
			this.btn_Bank1_SetGTIN.Size = new System.Drawing.Size(24, 20);
			this.btn_Bank1_SetGTIN.TabIndex = 186;
			this.btn_Bank1_SetGTIN.Text = "->";
			this.btn_Bank1_SetGTIN.UseVisualStyleBackColor = true;
			this.btn_Bank1_SetGTIN.Click += new System.EventHandler(this.btn_Bank1_SetGTIN_Click);
			//
			// label54
			//
			this.label54.ForeColor = System.Drawing.Color.Blue;
			this.label54.Location = new System.Drawing.Point(64, 20);
			this.label54.Name = "label54";
			this.label54.Size = new System.Drawing.Size(84, 20);
			this.label54.TabIndex = 181;
			this.label54.Text = "Max Address:";
			this.label54.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// btn_ReadBank1
			//
			this.btn_ReadBank1.Location = new System.Drawing.Point(276, 20);
			this.btn_ReadBank1.Name = "btn_ReadBank1";
			this.btn_ReadBank1.Size = new System.Drawing.Size(92, 21);
			this.btn_ReadBank1.TabIndex = 180;
			this.btn_ReadBank1.Text = "Read";
			this.btn_ReadBank1.Click += new System.EventHandler(this.btn_ReadBank1_Click);
			//
			// label57
			//
			this.label57.ForeColor = System.Drawing.Color.Blue;
			this.label57.Location = new System.Drawing.Point(68, 76);
			this.label57.Name = "label57";
			this.label57.Size = new System.Drawing.Size(80, 20);
			this.label57.TabIndex = 179;
			this.label57.Text = "Lock byte:";
			this.label57.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// label58
			//
			this.label58.ForeColor = System.Drawing.Color.Blue;
			this.label58.Location = new System.Drawing.Point(80, 48);
			this.label58.Name = "label58";
			this.label58.Size = new System.Drawing.Size(68, 20);
			this.label58.TabIndex = 178;
			this.label58.Text = "Checksum:";
			this.label58.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// label65
			//
			this.label65.ForeColor = System.Drawing.Color.Blue;
			this.label65.Location = new System.Drawing.Point(64, 144);
			this.label65.Name = "label65";
			this.label65.Size = new System.Drawing.Size(84, 20);
			this.label65.TabIndex = 177;
			this.label65.Text = "Serial Number:";
			this.label65.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// label66
			//
			this.label66.ForeColor = System.Drawing.Color.Blue;
			this.label66.Location = new System.Drawing.Point(96, 116);
			this.label66.Name = "label66";
			this.label66.Size = new System.Drawing.Size(52, 20);
			this.label66.TabIndex = 176;
			this.label66.Text = "GTIN:";
			this.label66.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// tabPage3
			//
			this.tabPage3.Controls.Add(this.groupBox23);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage3.Size = new System.Drawing.Size(428, 452);
			this.tabPage3.TabIndex = 11;
			this.tabPage3.Text = "Bank n";
			this.tabPage3.UseVisualStyleBackColor = true;
			//
			// groupBox23
			//
			this.groupBox23.Controls.Add(this.memoryBankArrayControl);
			this.groupBox23.Controls.Add(this.btn_ResetAllBanks);
			this.groupBox23.Controls.Add(this.btn_ResetThisBank);
			this.groupBox23.Controls.Add(this.label120);
			this.groupBox23.Controls.Add(this.byteControl_BunkNumber);
			this.groupBox23.Controls.Add(this.btn_bank2_LockByte);
			this.groupBox23.Controls.Add(this.label89);
			this.groupBox23.Controls.Add(this.btn_ReadBank2);
			this.groupBox23.Controls.Add(this.label91);
			this.groupBox23.Controls.Add(this.label92);
			this.groupBox23.Controls.Add(this.byteControl_Bank2_LockByte);
			this.groupBox23.Controls.Add(this.label_Bank2_ChecksumSoll);
			this.groupBox23.Controls.Add(this.label_Bank2_Checksum);
			this.groupBox23.Controls.Add(this.label_Bank2_MaxAddress);
			this.groupBox23.Location = new System.Drawing.Point(8, 8);
			this.groupBox23.Name = "groupBox23";
			this.groupBox23.Size = new System.Drawing.Size(416, 400);
			this.groupBox23.TabIndex = 247;
			this.groupBox23.TabStop = false;
			this.groupBox23.Text = "Memory Bank n";
			//
			// btn_ResetAllBanks
			//
			this.btn_ResetAllBanks.Location = new System.Drawing.Point(292, 81);
			this.btn_ResetAllBanks.Name = "btn_ResetAllBanks";
			this.btn_ResetAllBanks.Size = new System.Drawing.Size(92, 21);
			this.btn_ResetAllBanks.TabIndex = 282;
			this.btn_ResetAllBanks.Text = "Reset all banks";
			this.btn_ResetAllBanks.Click += new System.EventHandler(this.btn_ResetAllBanks_Click);
			//
			// btn_ResetThisBank
			//
			this.btn_ResetThisBank.Location = new System.Drawing.Point(292, 52);
			this.btn_ResetThisBank.Name = "btn_ResetThisBank";
			this.btn_ResetThisBank.Size = new System.Drawing.Size(92, 21);
			this.btn_ResetThisBank.TabIndex = 281;
			this.btn_ResetThisBank.Text = "Reset this bank";
			this.btn_ResetThisBank.Click += new System.EventHandler(this.btn_ResetThisBank_Click);
			//
			// label120
			//
			this.label120.ForeColor = System.Drawing.Color.Blue;
			this.label120.Location = new System.Drawing.Point(68, 20);
			this.label120.Name = "label120";
			this.label120.Size = new System.Drawing.Size(80, 20);
			this.label120.TabIndex = 279;
			this.label120.Text = "Bank number:";
			this.label120.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// btn_bank2_LockByte
			//
			this.btn_bank2_LockByte.Location = new System.Drawing.Point(204, 108);
			this.btn_bank2_LockByte.Name = "btn_bank2_LockByte";
			this.btn_bank2_LockByte.Size = new System.Drawing.Size(24, 20);
			this.btn_bank2_LockByte.TabIndex = 218;
			this.btn_bank2_LockByte.Tag = "2";
			this.btn_bank2_LockByte.Text = "->";
			this.btn_bank2_LockByte.UseVisualStyleBackColor = true;
			this.btn_bank2_LockByte.Click += new System.EventHandler(this.btn_bank2_LockByte_Click);
			//
			// label89
			//
			this.label89.ForeColor = System.Drawing.Color.Blue;
			this.label89.Location = new System.Drawing.Point(64, 52);
			this.label89.Name = "label89";
			this.label89.Size = new System.Drawing.Size(84, 20);
			this.label89.TabIndex = 213;
			this.label89.Text = "Max Address:";
			this.label89.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// btn_ReadBank2
			//
			this.btn_ReadBank2.Location = new System.Drawing.Point(292, 20);
			this.btn_ReadBank2.Name = "btn_ReadBank2";
			this.btn_ReadBank2.Size = new System.Drawing.Size(92, 21);
			this.btn_ReadBank2.TabIndex = 212;
			this.btn_ReadBank2.Text = "Read";
			this.btn_ReadBank2.Click += new System.EventHandler(this.btn_ReadBank2_Click);
			//
			// label91
			//
			this.label91.ForeColor = System.Drawing.Color.Blue;
			this.label91.Location = new System.Drawing.Point(68, 108);
			this.label91.Name = "label91";
			this.label91.Size = new System.Drawing.Size(80, 20);
			this.label91.TabIndex = 211;
			this.label91.Text = "Lock byte:";
			this.label91.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// label92
			//
			this.label92.ForeColor = System.Drawing.Color.Blue;
			this.label92.Location = new System.Drawing.Point(80, 80);
			this.label92.Name = "label92";
			this.label92.Size = new System.Drawing.Size(68, 20);
			this.label92.TabIndex = 210;
			this.label92.Text = "Checksum:";
			this.label92.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// testTimer
			//
			this.testTimer.Interval = 500;
			this.testTimer.Tick += new System.EventHandler(this.testTimerTick);
			//
			// label88
			//
			this.label88.Location = new System.Drawing.Point(120, 93);
			this.label88.Name = "label88";
			this.label88.Size = new System.Drawing.Size(76, 27);
			this.label88.TabIndex = 158;
			this.label88.Text = "(224 to 254) ";
			this.label88.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// byteControl_Level2
			//
			this.byteControl_Level2.BackColor = System.Drawing.Color.Transparent;
			this.byteControl_Level2.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl_Level2.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl_Level2.DefaultWert = ((byte)(0));
			this.byteControl_Level2.IgnoreInvalidValues = false;
			this.byteControl_Level2.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexPercent;
			this.byteControl_Level2.InputMask = true;
			this.byteControl_Level2.InputMaskEnable = true;
			this.byteControl_Level2.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_Level2.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_Level2.Location = new System.Drawing.Point(220, 16);
			this.byteControl_Level2.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_Level2.MaxWert = ((byte)(255));
			this.byteControl_Level2.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_Level2.MinWert = ((byte)(0));
			this.byteControl_Level2.Name = "byteControl_Level2";
			this.byteControl_Level2.ReadOnly = false;
			this.byteControl_Level2.ShowDisableForMask = false;
			this.byteControl_Level2.ShowInvalid = false;
			this.byteControl_Level2.Size = new System.Drawing.Size(76, 20);
			this.byteControl_Level2.StartWithOne = false;
			this.byteControl_Level2.TabIndex = 1;
			this.byteControl_Level2.TextBackColor = System.Drawing.Color.White;
			this.byteControl_Level2.Valid = false;
			this.byteControl_Level2.ValidEnable = false;
			this.byteControl_Level2.Wert = ((byte)(0));
			//
			// byteControl_PhysMinLevel
			//
			this.byteControl_PhysMinLevel.BackColor = System.Drawing.Color.Transparent;
			this.byteControl_PhysMinLevel.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl_PhysMinLevel.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl_PhysMinLevel.DefaultWert = ((byte)(0));
			this.byteControl_PhysMinLevel.IgnoreInvalidValues = false;
			this.byteControl_PhysMinLevel.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexPercent;
			this.byteControl_PhysMinLevel.InputMask = true;
			this.byteControl_PhysMinLevel.InputMaskEnable = true;
			this.byteControl_PhysMinLevel.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_PhysMinLevel.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_PhysMinLevel.Location = new System.Drawing.Point(220, 108);
			this.byteControl_PhysMinLevel.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_PhysMinLevel.MaxWert = ((byte)(255));
			this.byteControl_PhysMinLevel.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_PhysMinLevel.MinWert = ((byte)(0));
			this.byteControl_PhysMinLevel.Name = "byteControl_PhysMinLevel";
			this.byteControl_PhysMinLevel.ReadOnly = true;
			this.byteControl_PhysMinLevel.ShowDisableForMask = false;
			this.byteControl_PhysMinLevel.ShowInvalid = false;
			this.byteControl_PhysMinLevel.Size = new System.Drawing.Size(76, 20);
			this.byteControl_PhysMinLevel.StartWithOne = false;
			this.byteControl_PhysMinLevel.TabIndex = 10;
			this.byteControl_PhysMinLevel.TextBackColor = System.Drawing.Color.White;
			this.byteControl_PhysMinLevel.Valid = false;
			this.byteControl_PhysMinLevel.ValidEnable = false;
			this.byteControl_PhysMinLevel.Wert = ((byte)(0));
			//
			// byteControl_MinLevel
			//
			this.byteControl_MinLevel.BackColor = System.Drawing.Color.Transparent;
			this.byteControl_MinLevel.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.byteControlLevelShow;
			this.byteControl_MinLevel.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl_MinLevel.DefaultWert = ((byte)(0));
			this.byteControl_MinLevel.IgnoreInvalidValues = false;
			this.byteControl_MinLevel.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexPercent;
			this.byteControl_MinLevel.InputMask = true;
			this.byteControl_MinLevel.InputMaskEnable = true;
			this.byteControl_MinLevel.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_MinLevel.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_MinLevel.Location = new System.Drawing.Point(220, 80);
			this.byteControl_MinLevel.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_MinLevel.MaxWert = ((byte)(255));
			this.byteControl_MinLevel.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_MinLevel.MinWert = ((byte)(0));
			this.byteControl_MinLevel.Name = "byteControl_MinLevel";
			this.byteControl_MinLevel.ReadOnly = false;
			this.byteControl_MinLevel.ShowDisableForMask = false;
			this.byteControl_MinLevel.ShowInvalid = false;
			this.byteControl_MinLevel.Size = new System.Drawing.Size(76, 20);
			this.byteControl_MinLevel.StartWithOne = false;
			this.byteControl_MinLevel.TabIndex = 7;
			this.byteControl_MinLevel.TextBackColor = System.Drawing.Color.White;
			this.byteControl_MinLevel.Valid = false;
			this.byteControl_MinLevel.ValidEnable = false;
			this.byteControl_MinLevel.Wert = ((byte)(0));
			//
			// byteControl_MaxLevel
			//
			this.byteControl_MaxLevel.BackColor = System.Drawing.Color.Transparent;
			this.byteControl_MaxLevel.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.byteControlLevelShow;
			this.byteControl_MaxLevel.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl_MaxLevel.DefaultWert = ((byte)(0));
			this.byteControl_MaxLevel.IgnoreInvalidValues = false;
			this.byteControl_MaxLevel.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexPercent;
			this.byteControl_MaxLevel.InputMask = true;
			this.byteControl_MaxLevel.InputMaskEnable = true;
			this.byteControl_MaxLevel.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_MaxLevel.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_MaxLevel.Location = new System.Drawing.Point(220, 52);
			this.byteControl_MaxLevel.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_MaxLevel.MaxWert = ((byte)(255));
			this.byteControl_MaxLevel.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_MaxLevel.MinWert = ((byte)(0));
			this.byteControl_MaxLevel.Name = "byteControl_MaxLevel";
			this.byteControl_MaxLevel.ReadOnly = false;
			this.byteControl_MaxLevel.ShowDisableForMask = false;
			this.byteControl_MaxLevel.ShowInvalid = false;
			this.byteControl_MaxLevel.Size = new System.Drawing.Size(76, 20);
			this.byteControl_MaxLevel.StartWithOne = false;
			this.byteControl_MaxLevel.TabIndex = 3;
			this.byteControl_MaxLevel.TextBackColor = System.Drawing.Color.White;
			this.byteControl_MaxLevel.Valid = false;
			this.byteControl_MaxLevel.ValidEnable = false;
			this.byteControl_MaxLevel.Wert = ((byte)(0));
			//
			// label_FadeTimeInfo
			//
			this.label_FadeTimeInfo.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
			this.label_FadeTimeInfo.Location = new System.Drawing.Point(248, 76);
			this.label_FadeTimeInfo.Name = "label_FadeTimeInfo";
			this.label_FadeTimeInfo.SaveBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
			this.label_FadeTimeInfo.SaveEnabled = true;
			this.label_FadeTimeInfo.Size = new System.Drawing.Size(52, 20);
			this.label_FadeTimeInfo.TabIndex = 95;
			this.label_FadeTimeInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// byteControl_FadeTime
			//
			this.byteControl_FadeTime.BackColor = System.Drawing.Color.Transparent;
			this.byteControl_FadeTime.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl_FadeTime.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl_FadeTime.DefaultWert = ((byte)(0));
			this.byteControl_FadeTime.IgnoreInvalidValues = false;
			this.byteControl_FadeTime.InputFilter = Common.Controls.TypByteFormatInputFilter.Decimal;
			this.byteControl_FadeTime.InputMask = true;
			this.byteControl_FadeTime.InputMaskEnable = true;
			this.byteControl_FadeTime.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_FadeTime.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_FadeTime.Location = new System.Drawing.Point(216, 76);
			this.byteControl_FadeTime.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_FadeTime.MaxWert = ((byte)(15));
			this.byteControl_FadeTime.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_FadeTime.MinWert = ((byte)(0));
			this.byteControl_FadeTime.Name = "byteControl_FadeTime";
			this.byteControl_FadeTime.ReadOnly = false;
			this.byteControl_FadeTime.ShowDisableForMask = false;
			this.byteControl_FadeTime.ShowInvalid = false;
			this.byteControl_FadeTime.Size = new System.Drawing.Size(28, 20);
			this.byteControl_FadeTime.StartWithOne = false;
			this.byteControl_FadeTime.TabIndex = 78;
			this.byteControl_FadeTime.TextBackColor = System.Drawing.Color.White;
			this.byteControl_FadeTime.Valid = false;
			this.byteControl_FadeTime.ValidEnable = false;
			this.byteControl_FadeTime.Wert = ((byte)(0));
			this.byteControl_FadeTime.OnWertChange += new Common.Controls.WertByteChangeEventHandler(this.byteControl_FadeTime_OnWertChange);
			//
			// byteControl_SceneLevel
			//
			this.byteControl_SceneLevel.BackColor = System.Drawing.Color.Transparent;
			this.byteControl_SceneLevel.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl_SceneLevel.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl_SceneLevel.DefaultWert = ((byte)(0));
			this.byteControl_SceneLevel.IgnoreInvalidValues = false;
			this.byteControl_SceneLevel.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexPercent;
			this.byteControl_SceneLevel.InputMask = true;
			this.byteControl_SceneLevel.InputMaskEnable = true;
			this.byteControl_SceneLevel.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_SceneLevel.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_SceneLevel.Location = new System.Drawing.Point(220, 44);
			this.byteControl_SceneLevel.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_SceneLevel.MaxWert = ((byte)(255));
			this.byteControl_SceneLevel.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_SceneLevel.MinWert = ((byte)(0));
			this.byteControl_SceneLevel.Name = "byteControl_SceneLevel";
			this.byteControl_SceneLevel.ReadOnly = false;
			this.byteControl_SceneLevel.ShowDisableForMask = false;
			this.byteControl_SceneLevel.ShowInvalid = false;
			this.byteControl_SceneLevel.Size = new System.Drawing.Size(76, 20);
			this.byteControl_SceneLevel.StartWithOne = false;
			this.byteControl_SceneLevel.TabIndex = 5;
			this.byteControl_SceneLevel.TextBackColor = System.Drawing.Color.White;
			this.byteControl_SceneLevel.Valid = false;
			this.byteControl_SceneLevel.ValidEnable = false;
			this.byteControl_SceneLevel.Wert = ((byte)(0));
			//
			// byteControl_Level
			//
			this.byteControl_Level.BackColor = System.Drawing.Color.Transparent;
			this.byteControl_Level.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl_Level.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl_Level.DefaultWert = ((byte)(0));
			this.byteControl_Level.IgnoreInvalidValues = false;
			this.byteControl_Level.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexPercent;
			this.byteControl_Level.InputMask = true;
			this.byteControl_Level.InputMaskEnable = true;
			this.byteControl_Level.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_Level.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_Level.Location = new System.Drawing.Point(220, 16);
			this.byteControl_Level.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_Level.MaxWert = ((byte)(255));
			this.byteControl_Level.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_Level.MinWert = ((byte)(0));
			this.byteControl_Level.Name = "byteControl_Level";
			this.byteControl_Level.ReadOnly = false;
			this.byteControl_Level.ShowDisableForMask = false;
			this.byteControl_Level.ShowInvalid = false;
			this.byteControl_Level.Size = new System.Drawing.Size(76, 20);
			this.byteControl_Level.StartWithOne = false;
			this.byteControl_Level.TabIndex = 1;
			this.byteControl_Level.TextBackColor = System.Drawing.Color.White;
			this.byteControl_Level.Valid = false;
			this.byteControl_Level.ValidEnable = false;
			this.byteControl_Level.Wert = ((byte)(0));
			//
			// label_FadeRateInfo
			//
			this.label_FadeRateInfo.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
			this.label_FadeRateInfo.Location = new System.Drawing.Point(248, 28);
			this.label_FadeRateInfo.Name = "label_FadeRateInfo";
			this.label_FadeRateInfo.SaveBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
			this.label_FadeRateInfo.SaveEnabled = true;
			this.label_FadeRateInfo.Size = new System.Drawing.Size(52, 20);
			this.label_FadeRateInfo.TabIndex = 96;
			this.label_FadeRateInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// byteControl_FadeRate
			//
			this.byteControl_FadeRate.BackColor = System.Drawing.Color.Transparent;
			this.byteControl_FadeRate.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl_FadeRate.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl_FadeRate.DefaultWert = ((byte)(0));
			this.byteControl_FadeRate.IgnoreInvalidValues = false;
			this.byteControl_FadeRate.InputFilter = Common.Controls.TypByteFormatInputFilter.Decimal;
			this.byteControl_FadeRate.InputMask = true;
			this.byteControl_FadeRate.InputMaskEnable = true;
			this.byteControl_FadeRate.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_FadeRate.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_FadeRate.Location = new System.Drawing.Point(216, 28);
			this.byteControl_FadeRate.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_FadeRate.MaxWert = ((byte)(15));
			this.byteControl_FadeRate.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_FadeRate.MinWert = ((byte)(0));
			this.byteControl_FadeRate.Name = "byteControl_FadeRate";
			this.byteControl_FadeRate.ReadOnly = false;
			this.byteControl_FadeRate.ShowDisableForMask = false;
			this.byteControl_FadeRate.ShowInvalid = false;
			this.byteControl_FadeRate.Size = new System.Drawing.Size(28, 20);
			this.byteControl_FadeRate.StartWithOne = false;
			this.byteControl_FadeRate.TabIndex = 79;
			this.byteControl_FadeRate.TextBackColor = System.Drawing.Color.White;
			this.byteControl_FadeRate.Valid = false;
			this.byteControl_FadeRate.ValidEnable = false;
			this.byteControl_FadeRate.Wert = ((byte)(0));
			this.byteControl_FadeRate.OnWertChange += new Common.Controls.WertByteChangeEventHandler(this.byteControl_FadeRate_OnWertChange);
			//
			// label_ExtFadeTimeInfo
			//
			this.label_ExtFadeTimeInfo.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
			this.label_ExtFadeTimeInfo.Location = new System.Drawing.Point(232, 37);
			this.label_ExtFadeTimeInfo.Name = "label_ExtFadeTimeInfo";
			this.label_ExtFadeTimeInfo.SaveBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
			this.label_ExtFadeTimeInfo.SaveEnabled = true;
			this.label_ExtFadeTimeInfo.Size = new System.Drawing.Size(52, 20);
			this.label_ExtFadeTimeInfo.TabIndex = 95;
			this.label_ExtFadeTimeInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// byteControl_ExtFadeTime
			//
			this.byteControl_ExtFadeTime.BackColor = System.Drawing.Color.Transparent;
			this.byteControl_ExtFadeTime.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl_ExtFadeTime.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl_ExtFadeTime.DefaultWert = ((byte)(0));
			this.byteControl_ExtFadeTime.IgnoreInvalidValues = false;
			this.byteControl_ExtFadeTime.InputFilter = Common.Controls.TypByteFormatInputFilter.Decimal;
			this.byteControl_ExtFadeTime.InputMask = true;
			this.byteControl_ExtFadeTime.InputMaskEnable = true;
			this.byteControl_ExtFadeTime.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_ExtFadeTime.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_ExtFadeTime.Location = new System.Drawing.Point(121, 36);
			this.byteControl_ExtFadeTime.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_ExtFadeTime.MaxWert = ((byte)(15));
			this.byteControl_ExtFadeTime.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_ExtFadeTime.MinWert = ((byte)(0));
			this.byteControl_ExtFadeTime.Name = "byteControl_ExtFadeTime";
			this.byteControl_ExtFadeTime.ReadOnly = false;
			this.byteControl_ExtFadeTime.ShowDisableForMask = false;
			this.byteControl_ExtFadeTime.ShowInvalid = false;
			this.byteControl_ExtFadeTime.Size = new System.Drawing.Size(28, 20);
			this.byteControl_ExtFadeTime.StartWithOne = false;
			this.byteControl_ExtFadeTime.TabIndex = 78;
			this.byteControl_ExtFadeTime.TextBackColor = System.Drawing.Color.White;
			this.byteControl_ExtFadeTime.Valid = false;
			this.byteControl_ExtFadeTime.ValidEnable = false;
			this.byteControl_ExtFadeTime.Wert = ((byte)(0));
			this.byteControl_ExtFadeTime.OnWertChange += new Common.Controls.WertByteChangeEventHandler(this.byteControl_ExtFadeTime_OnWertChange);
			//
			// jaNeinControl_Ed2QueryGearFailure
			//
			this.jaNeinControl_Ed2QueryGearFailure.Location = new System.Drawing.Point(132, 48);
			this.jaNeinControl_Ed2QueryGearFailure.MaximumSize = new System.Drawing.Size(140, 21);
			this.jaNeinControl_Ed2QueryGearFailure.MinimumSize = new System.Drawing.Size(20, 21);
			this.jaNeinControl_Ed2QueryGearFailure.Name = "jaNeinControl_Ed2QueryGearFailure";
			this.jaNeinControl_Ed2QueryGearFailure.Size = new System.Drawing.Size(48, 21);
			this.jaNeinControl_Ed2QueryGearFailure.TabIndex = 143;
			this.jaNeinControl_Ed2QueryGearFailure.TextBackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.jaNeinControl_Ed2QueryGearFailure.Valid = false;
			this.jaNeinControl_Ed2QueryGearFailure.ValidEnable = false;
			this.jaNeinControl_Ed2QueryGearFailure.Wert = false;
			//
			// check_Status7
			//
			this.check_Status7.AutoCheck = false;
			this.check_Status7.BackColor = System.Drawing.Color.Transparent;
			this.check_Status7.CheckedSave = false;
			this.check_Status7.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
			this.check_Status7.Enabled = false;
			this.check_Status7.EnabledSave = true;
			this.check_Status7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.check_Status7.Location = new System.Drawing.Point(8, 184);
			this.check_Status7.Name = "check_Status7";
			this.check_Status7.Size = new System.Drawing.Size(192, 20);
			this.check_Status7.TabIndex = 8;
			this.check_Status7.Text = "D7, Power failure: 0=No, 1=Yes ";
			this.check_Status7.UseVisualStyleBackColor = false;
			//
			// check_Status6
			//
			this.check_Status6.AutoCheck = false;
			this.check_Status6.BackColor = System.Drawing.Color.Transparent;
			this.check_Status6.CheckedSave = false;
			this.check_Status6.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
			this.check_Status6.Enabled = false;
			this.check_Status6.EnabledSave = true;
			this.check_Status6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.check_Status6.Location = new System.Drawing.Point(8, 164);
			this.check_Status6.Name = "check_Status6";
			this.check_Status6.Size = new System.Drawing.Size(216, 20);
			this.check_Status6.TabIndex = 7;
			this.check_Status6.Text = "D6, Missing short address: 0=No, 1=Yes";
			this.check_Status6.UseVisualStyleBackColor = false;
			//
			// check_Status5
			//
			this.check_Status5.AutoCheck = false;
			this.check_Status5.BackColor = System.Drawing.Color.Transparent;
			this.check_Status5.CheckedSave = false;
			this.check_Status5.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
			this.check_Status5.Enabled = false;
			this.check_Status5.EnabledSave = true;
			this.check_Status5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.check_Status5.Location = new System.Drawing.Point(8, 144);
			this.check_Status5.Name = "check_Status5";
			this.check_Status5.Size = new System.Drawing.Size(208, 20);
			this.check_Status5.TabIndex = 6;
			this.check_Status5.Text = "D5, In reset state: 0=No, 1=Yes";
			this.check_Status5.UseVisualStyleBackColor = false;
			//
			// check_Status4
			//
			this.check_Status4.AutoCheck = false;
			this.check_Status4.BackColor = System.Drawing.Color.Transparent;
			this.check_Status4.CheckedSave = false;
			this.check_Status4.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
			this.check_Status4.Enabled = false;
			this.check_Status4.EnabledSave = true;
			this.check_Status4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.check_Status4.Location = new System.Drawing.Point(8, 124);
			this.check_Status4.Name = "check_Status4";
			this.check_Status4.Size = new System.Drawing.Size(224, 20);
			this.check_Status4.TabIndex = 5;
			this.check_Status4.Text = "D4, Fade ready: 0=Yes, 1=fade is running";
			this.check_Status4.UseVisualStyleBackColor = false;
			//
			// check_Status3
			//
			this.check_Status3.AutoCheck = false;
			this.check_Status3.BackColor = System.Drawing.Color.Transparent;
			this.check_Status3.CheckedSave = false;
			this.check_Status3.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
			this.check_Status3.Enabled = false;
			this.check_Status3.EnabledSave = true;
			this.check_Status3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.check_Status3.Location = new System.Drawing.Point(8, 100);
			this.check_Status3.Name = "check_Status3";
			this.check_Status3.Size = new System.Drawing.Size(224, 20);
			this.check_Status3.TabIndex = 4;
			this.check_Status3.Text = "D3, Limit error: 0=Ok, 1=Error";
			this.check_Status3.UseVisualStyleBackColor = false;
			//
			// check_Status2
			//
			this.check_Status2.AutoCheck = false;
			this.check_Status2.BackColor = System.Drawing.Color.Transparent;
			this.check_Status2.CheckedSave = false;
			this.check_Status2.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
			this.check_Status2.Enabled = false;
			this.check_Status2.EnabledSave = true;
			this.check_Status2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.check_Status2.Location = new System.Drawing.Point(8, 80);
			this.check_Status2.Name = "check_Status2";
			this.check_Status2.Size = new System.Drawing.Size(216, 20);
			this.check_Status2.TabIndex = 3;
			this.check_Status2.Text = "D2, Lamp arc power on: 0=Off, 1=On";
			this.check_Status2.UseVisualStyleBackColor = false;
		}
	}
}
