/*
 * Keeps a list of wiring devices and supports lookup, a numeric sort by hex serial number, opening
 * and closing every device's connection, and pushing one connection edit to all devices. Devices
 * that cannot be found by title or serial are added as virtual placeholders with a warning. The
 * list is saved to and loaded from a password-protected XML file, and the last file name and
 * password used are remembered for later saves.
 */
using System;
using System.Globalization;

namespace VirtualWiring
{
    public class VirtualWiringDeviceContainer : Common.Element
    {
        
        /// <summary>
        /// True as soon as any device reports itself usable; an empty container, or one holding
        /// only other element types, gives false.
        /// </summary>
        public bool IsUsable
        {
            get
            {
                for (int i = 0; i < Count; i++)
                {
                    VirtualWiringDevice device = GetElement(i) as VirtualWiringDevice;
                    if (device != null && device.IsUsable)
                        return true;
                }
                return false;
            }
        }


        /// <summary>
        /// The last password and file name given to a successful argument check; WriteXmlFile() and
        /// XmlActionSave reuse them.
        /// </summary>
        string password = string.Empty;
        string filename = string.Empty;

        public VirtualWiringDeviceContainer()
        {
            xmlName = "VirtualWiringDeviceContainer";
            name = "Virtual Wiring Device Container";
            // Makes the base element's text change when the item count changes.
            generateToStringMessageWithCountChange = true;

        }

        /// <summary>
        /// Returns the first device whose title matches regardless of case, or null; elements that
        /// are not devices are skipped.
        /// </summary>
        public VirtualWiringDevice GetItemByTitle(string parTitle)
        {
            for (int i = 0; i < Count; i++)
            {
                VirtualWiringDevice device = GetElement(i) as VirtualWiringDevice;
                if (device != null)
                {
                    if (string.Compare(device.titel.Text, parTitle, true) == 0)
                        return device;
                }
            }
            return null;
        }
        /// <summary>
        /// Returns the first device whose IP address text matches regardless of case, or null.
        /// </summary>
        public VirtualWiringDevice GetItemByIpAddress(string parIpAddress)
        {
            for (int i = 0; i < Count; i++)
            {
                VirtualWiringDevice device = GetElement(i) as VirtualWiringDevice;
                if (device != null)
                {
                    if (string.Compare(device.ipAddress.Text, parIpAddress, true) == 0)
                        return device;
                }
            }
            return null;
        }

        /// <summary>
        /// Both GTIN and serial must match, case-insensitively, for a device to be returned.
        /// </summary>
        public VirtualWiringDevice GetItem(string parGtin, string parSerial)
        {
            for (int i = 0; i < Count; i++)
            {
                VirtualWiringDevice device = GetElement(i) as VirtualWiringDevice;
                if (string.Compare(device.gtin.Text, parGtin, true) == 0 && string.Compare(device.serial.Text, parSerial, true) == 0)
                    return device;
            }
            return null;
        }

        /// <summary>
        /// Finds or creates a device in three steps: a title match wins first, then a serial match
        /// (the title has changed, so a warning is added), and otherwise a new virtual device is
        /// added. A warning is added only when an error container is given.
        /// </summary>
        public VirtualWiringDevice GetMakeVirtualItem(string parTitle, string parIpAddress, string parSerial, string parGtin, Common.ErrorContainer parErrorContainer)
        {
            for (int i = 0; i < Count; i++)
            {
                VirtualWiringDevice device = GetElement(i) as VirtualWiringDevice;
                if (string.Compare(device.titel.Text, parTitle, true) == 0)
                    return device;
            }
            // This loop runs only after no title matched in the whole list, so a title match
            // always takes priority over a serial match.
            for (int i = 0; i < Count; i++)
            {
                VirtualWiringDevice device = GetElement(i) as VirtualWiringDevice;
                if (string.Compare(device.serial.Text, parSerial, true) == 0)
                {
                    // Serial exist control has changed title
                    if (parErrorContainer != null)
                        parErrorContainer.AddWarning(Common.Resource.GetString("IDS_I_ControllerTitleChanged") + " :" + parTitle + " -> " + device.titel.Text, device);
                    return device;
                }
            }
            VirtualWiringDevice virtualDevice = new VirtualWiringDevice(parTitle, parIpAddress, parGtin, parSerial);
            Add(virtualDevice);
            // The device is marked virtual after Add, so code that runs during Add sees it
            // unmarked.
            virtualDevice.flagVirtual = true;
            if (parErrorContainer != null)
            {
                parErrorContainer.AddWarning(Common.Resource.GetString("IDS_I_ControllerNotRechable"), virtualDevice);
            }
            return virtualDevice;
        }

        /// <summary>
        /// Does nothing while the base's internal container is null.
        /// </summary>
        public void Sort()
        {
            if(container!=null)
                container.Sort(CompareBySerialnumber);
        }

        /// <summary>
        /// Orders devices by serial read as a hexadecimal number, so "1A" (26) sorts before "FF"
        /// (255). If either serial fails to parse, the values read so far are kept and the rest
        /// stay 0. Pairs where either item is not a device compare as equal.
        /// </summary>
        private static int CompareBySerialnumber(Object x, Object y)
        {
            VirtualWiringDevice dev1 = x as VirtualWiringDevice;
            VirtualWiringDevice dev2 = y as VirtualWiringDevice;

            if (dev1 != null && dev2 != null)
            {
                UInt64 s1 = 0;
                UInt64 s2 = 0;

                try
                {
                    s1 = UInt64.Parse(dev1.serial.Text, NumberStyles.HexNumber);
                    s2 = UInt64.Parse(dev2.serial.Text, NumberStyles.HexNumber);
                }
                catch
                {
                }

                if (s1 > s2)
                    return 1;
                if (s1 < s2)
                    return -1;
            }
            return 0;
        }


        public void OpenTcpConnection()
        {
            for (int i = 0; i < Count; i++)
            {
                VirtualWiringDevice device = GetElement(i) as VirtualWiringDevice;
                device.Open();
            }
        }

        public void CloseTcpConnection()
        {
            for (int i = 0; i < Count; i++)
            {
                VirtualWiringDevice device = GetElement(i) as VirtualWiringDevice;
                device.Close();
            }
        }

        /// <summary>
        /// Every device takes the edit before any device sends, so all are configured from the same
        /// state. A failed send does not stop the others; the result is false if any send failed.
        /// </summary>
        public bool SetAndSendByConnectionEdit(ConnectionEditItemContainer parConnectionEdit,Common.ErrorContainer parErrorContainer,bool parFlagOnlyByIpAddress)
        {
            bool retVal = true;

            // Set all first
            for (int i = 0; i < Count; i++)
            {
                VirtualWiringDevice device = GetElement(i) as VirtualWiringDevice;
                device.SetByConnectionEdit(parConnectionEdit);
            }

            // Configure then
            for (int i = 0; i < Count; i++)
            {
                VirtualWiringDevice device = GetElement(i) as VirtualWiringDevice;
                if (!device.SendConfiguration(parErrorContainer, parFlagOnlyByIpAddress))
                    retVal = false;
            }

            return retVal;
        }

        public void MakeDemoData()
        {
            // Existing devices are destroyed first, so the demo list always holds exactly the two
            // demo devices.
            DestroyContainer();
            VirtualWiringDevice virtualDevice = new VirtualWiringDevice("Demo_A", "128.6.2.1","4062172114189","11");
            virtualDevice.MakeDemoData();
            Add(virtualDevice);

            virtualDevice = new VirtualWiringDevice("Demo_B", "128.6.2.2", "4062172114189", "22");
            virtualDevice.MakeDemoData();
            Add(virtualDevice);
        }
        #region >> XML <<

        /// <summary>
        /// Creates an empty device only for the "VirtualWiringDevice" tag; any other tag returns
        /// null.
        /// </summary>
        public override Common.Element GetContainerElement(string xmlName, bool autoTitel, bool makeGuid)
        {
            Common.Element e = null;
            if (xmlName == "VirtualWiringDevice")
                e = new VirtualWiringDevice();
            return e;
        }

        

 

        public bool WriteXmlFile()
        {
            return WriteXmlFile(filename, password);
        }

        public bool WriteXmlFile(string parFileName)
        {
            return WriteXmlFile(parFileName, password);
        }

        /// <summary>
        /// An empty file name returns false and changes nothing. An empty password also returns
        /// false, but the file name has already been stored. Any exception while writing gives
        /// false.
        /// </summary>
        public bool WriteXmlFile(string parFileName, string parPassword)
        {
            bool retVal = false;

            if (String.IsNullOrEmpty(parFileName))
                return false;
            filename = parFileName;

            if (String.IsNullOrEmpty(parPassword))
                return false;
            password = parPassword;

            try
            {
                Common.XmlFileSyrovioWrite f = new Common.XmlFileSyrovioWrite();
                f.Password = parPassword;
                f.Mode = Common.XmlMode.SyrovioHiddenPassword;
                Common.StringContainer option = new Common.StringContainer();
                option.Add(password);
                f.Options = option;
                // Content is written under the "VirtualWiring" item by WriteXml.
                f.AddItem(new Common.XmlFileItemWrite(new Common.XmlFileItemWriteDelegate(WriteXml), null, "VirtualWiring"));
                f.WriteFile(parFileName);
                retVal = true;
            }
            catch
            { }

            return retVal;
        }

        /// <summary>
        /// The stored name and password are updated before reading. The list is cleared before the
        /// file is opened, so a failed read leaves it empty.
        /// </summary>
        public bool ReadXmlFile(string parFileName,string parPassword)
        {
            if (String.IsNullOrEmpty(parFileName))
                return false;

            if (String.IsNullOrEmpty(parPassword))
                return false;
            filename = parFileName;

            password = parPassword;
            try
            {
                ClearContainer();
                Common.XmlFileSyrovioRead f = new Common.XmlFileSyrovioRead();
                f.Password = parPassword;
                f.Mode = Common.XmlMode.SyrovioHiddenPassword;
                Common.StringContainer option = new Common.StringContainer();
                option.Add(password);
                f.Options = option;
                f.AddItem(new Common.XmlFileItemRead(new Common.XmlFileItemReadDelegate(DlgReadXmlVirtualWiring), null, "VirtualWiring", "VirtualWiringDeviceContainer"));
                return f.ReadFile(parFileName);
            }
            catch
            { }

            return false;
        }

        /// <summary>
        /// Swallows read errors, so a partly read file keeps the devices read up to the failure.
        /// </summary>
        void DlgReadXmlVirtualWiring(Common.XmlReader reader, Common.XmlFileItemRead parItemRead)
        {
            try
            {
                ReadXml(reader);
            }
            catch
            { }
        }

        /// <summary>
        /// Without a remembered file name, the user is asked for a location and password instead.
        /// </summary>
        public bool XmlActionSave()
        {
            if (String.IsNullOrEmpty(filename))
                return XmlActionSaveAs();
            return WriteXmlFile();
        }

        public bool XmlActionSaveAs()
        {
            System.Windows.Forms.SaveFileDialog dlg = new System.Windows.Forms.SaveFileDialog();

            dlg.Title = "Save file";
            dlg.Filter = "vwire (*.vwire)|*.vwire";
            dlg.DefaultExt = "vwire";
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Common.Forms.PasswordForm dialog = new Common.Forms.PasswordForm();
                dialog.PwdMode = Common.Forms.PasswordForm.TypePwMode.Enter;
                dialog.TopicText = Common.Resource.GetString("IDS_L_FilePassword");

                // Asks again until the password is empty or at least six characters long.
                // Cancelling the password dialog returns false.
                while (true)
                {
                    if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                        return false;
                    if (String.IsNullOrEmpty(dialog.Password) || dialog.Password.Length >= 6)
                        break;
                    System.Windows.Forms.MessageBox.Show(Common.Resource.GetString("IDS_E_PasswordToShort"));
                }
                return WriteXmlFile(dlg.FileName,dialog.Password);
            }
            return false;
        }


        public override void WriteXml(Common.XmlWriter writer)
        {
            base.WriteXml(writer);
        }
        
            #endregion


    }

}
