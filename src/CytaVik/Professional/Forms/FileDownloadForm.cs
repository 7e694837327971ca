/*
 * Lists the files held in one folder of a device and downloads a chosen file into a local folder.
 * The radio buttons pick the folder and an extension filter. The list is filled in one of two
 * ways, depending on flagCloud from SetData: a single REST call returns a JSON file list, or a
 * FileTransfer is asked for file names one index at a time, each answer triggering the next
 * request. A download either writes the REST response body to disk or opens
 * FileDonwloadProgressForm, whose callback writes the read item. SetData must run before the form
 * loads, because Load builds the columns from flagCloud. The Close button writes the spy setting
 * back to the device when it was changed.
 */
using DaliCommunication;
using System;
using System.IO;
using System.Windows.Forms;

namespace CytaVik.Professional.Forms
{
    public partial class FileDownloadForm : Form
    {
        private DaliUnit_Professional_2P daliUnitIoT = null;
        private FileTransfer fileTransfer = null;
        /// <summary>
        /// This is the index of the next file name requested from the device. An answer that
        /// carries any other index is dropped, which ends the request chain.
        /// </summary>
        private ushort readIndex = 0;
        private string folder = string.Empty;
        /// <summary>
        /// This is the filter passed to GetFileName. UpdateFileList always overwrites it before the
        /// first request.
        /// </summary>
        private string extension = "osrdpc2u"; //osrdpc2u, txt, xml
        private string downloadFile = string.Empty;
        /// <summary>
        /// Because this field is static, all instances share it, so the folder browser opens at the
        /// last folder chosen anywhere in the process.
        /// </summary>
        private static string downloadFolder = string.Empty;
        private CloudEmma.RestDeviceAdapter restDeviceAdapter = null;
        /// <summary>
        /// This flag is set only in SetData. It decides how the list is filled, how files are
        /// downloaded, and whether the Date column exists. DlgAddItem adds a date cell on the same
        /// condition, so the flag must not change after Load.
        /// </summary>
        private bool flagCloud = false;
        /// <summary>
        /// The device's log filter is kept here so that SetLogSettings can send it back unchanged
        /// when only the spy flag changes.
        /// </summary>
        private ushort logFilter = 0;
        private bool spyEnable = false;
        /// <summary>
        /// When true, new rows are inserted in name order instead of appended. It is set for the
        /// Log and Spy folders.
        /// </summary>
        private bool sortList = true;

        public FileDownloadForm()
        {
            InitializeComponent();
        }

        private void FileDownloadForm_Load(object sender, EventArgs e)
        {
            Text = Common.Resource.GetString("IDS_L_FileDownload");
            btn_Close.Text = Common.Resource.GetString("IDS_B_Close");

            // Column positions are fixed: 0 is the row number, 1 the file name, 2 the size and 3
            // the date (cloud mode only). DlgAddItem, btn_Download_Click and listView_ColumnClick
            // all rely on these indices.
            listView.Columns.Add("Nr", 50, HorizontalAlignment.Left);
            listView.Columns.Add("File", 250, HorizontalAlignment.Left);
            listView.Columns.Add("Size", 100, HorizontalAlignment.Right);
            if (flagCloud)
            {
                listView.Columns.Add("Date", 140, HorizontalAlignment.Right);
            }

            // Without a unit, the list stays empty and no log settings are queried.
            if (daliUnitIoT != null)
            {
                UpdateFileList();
                GetLogSettings();
            }
        }

        /// <summary>
        /// flagCloud becomes true only when the unit has a RestDeviceAdapter and either the unit is
        /// REST-only or the cloud connection check succeeds. A null unit leaves every field at its
        /// default.
        /// </summary>
        public void SetData(DaliUnit_Professional_2P parDaliUnitIoT)
        {       
            daliUnitIoT = parDaliUnitIoT;
            if (daliUnitIoT != null)
            {
                restDeviceAdapter = daliUnitIoT.GetElementByXmlName("RestDeviceAdapter") as CloudEmma.RestDeviceAdapter;
                if (restDeviceAdapter != null)
                {
                    if (daliUnitIoT.OnlyRest)
                    {
                        flagCloud = true;
                    }
                    else if (restDeviceAdapter.CheckConnection(CloudEmma.RestDeviceAdapter.TypeConnectionMode.Cloud))
                    {
                        flagCloud = true;
                    }
                }
            }
        }

        private void GetLogSettings()
        {
            // The answer is delivered to DlgGetLogSettings, which stores the filter and the spy
            // flag.
            daliUnitIoT.QueryLogSettings(DlgGetLogSettings);
        }

        private void DlgGetLogSettings(ushort parFilter, bool parSpyEnable)
        {
            logFilter = parFilter;
            spyEnable = parSpyEnable;
            checkBox_SpyEnable.CheckedSave = parSpyEnable;
        }

        private void radioButton_Click(object sender, EventArgs e)
        {
            UpdateFileList();
        }

        private void UpdateFileList()
        {
            // The spy checkbox is hidden here and shown again only in the Spy branch.
            checkBox_SpyEnable.Visible = false;
                        
            // Folder, extension and sorting per choice: Log and Spy use no extension and sorted
            // rows, ProjectArchive uses osrdpc2u, DeviceSearch uses xml, and ActiveProject uses
            // osrdpc2u. Users with Experimental access get no extension for ActiveProject. The
            // final else also applies when no radio button is checked.
            if(radioButton_LogFile.Checked)
            {
                folder = "Log";
                extension = string.Empty;
                sortList = true;
            }else if (radioButton_SpyFile.Checked)
            {
                folder = "Spy";
                extension = string.Empty;
                sortList = true;
                checkBox_SpyEnable.Visible = true; 
            }
            else if (radioButton_ProjectFiles.Checked)
            {
                folder = "ProjectArchive";
                extension = "osrdpc2u";
                sortList = false;
            }
            else if (radioButton_DeviceSearch.Checked)
            {
                folder = "DeviceSearch";
                extension = "xml";
                sortList = false;
            }
            else
            {
                folder = "ActiveProject";
                if (Common.GlobalAccessValue.CheckAccess(Common.AccessRight.Experimental))
                {
                    extension = string.Empty;
                }
                else
                {
                    extension = "osrdpc2u";
                }
                sortList = false;
            }
            listView.Items.Clear();
            btn_Download.Enabled = true;

            // Resetting readIndex to 0 makes any answer from an earlier chain that carries a
            // different index be ignored.
            readIndex = 0;
            if (flagCloud)
            {
                if (restDeviceAdapter.CheckConnection())
                {
                    // DlgRestFileListResult is given as the callback, and an immediate Ok result
                    // is also passed to it here. Any other immediate result adds nothing at this
                    // point.
                    CloudEmma.RestDeviceResult restDeviceResult = restDeviceAdapter.DoCallRestGet("/api/bmsapi/file-download/folder/" + folder, "gzip", DlgRestFileListResult);
                    switch (restDeviceResult.result)
                    {
                        case CloudEmma.RestDeviceResult.TypeResult.Ok:
                            DlgRestFileListResult(restDeviceResult);
                            break;
                    }
                }
            }
            else
            {
                if (daliUnitIoT != null)
                {
                    // The unit's own FileTransfer element is reused if present, otherwise a new
                    // one is created. The field is kept for the later download.
                    fileTransfer = daliUnitIoT.GetElementByXmlName("FileTransfer") as FileTransfer;
                    if (fileTransfer == null)
                    {
                        fileTransfer = new FileTransfer(daliUnitIoT);
                    }

                    if (fileTransfer != null)
                    {
                        // The first name is requested at index 0. The folder gets a trailing
                        // slash, for example "Log/".
                        fileTransfer.GetFileName(folder + "/", extension, readIndex, DlgFileTransferFileNameResult);
                    }
                }
            }
        }

        private void DlgFileTransferFileNameResult(bool parOk, int parIndex, string parFileName, uint parFileSize)
        {
            // The chain continues only while the device answers OK, with a name, for the expected
            // index. The first answer that fails any of these checks ends the listing. For
            // example, an answer with index 0, name "a.log" and size 100 raises readIndex to 1,
            // adds row "1 | a.log | 100 byte", and requests index 1.
            if (parOk && (parFileName != null) && (parIndex == readIndex))
            {
                readIndex++;
                AddItem(readIndex, parFileName, (int)parFileSize,string.Empty);

                fileTransfer.GetFileName(folder + "/", extension, readIndex, DlgFileTransferFileNameResult);
            }
        }

        public void DlgRestFileListResult(CloudEmma.RestDeviceResult parRestDeviceResult)
        {
            // The JSON body is expected to hold a "fileList" array. A missing body or array adds
            // nothing.
            if ((parRestDeviceResult != null) && (parRestDeviceResult.result == CloudEmma.RestDeviceResult.TypeResult.Ok))
            {
                if (parRestDeviceResult.bodyAsJsonItem != null)
                {
                    Common.JsonItem jsonArray = parRestDeviceResult.bodyAsJsonItem.GetPropertyArray("fileList");
                    if (jsonArray != null)
                    {
                        AddJsonArray(jsonArray);
                    }
                }
            }
        }

        public  void AddJsonArray(Common.JsonItem parJsonArray)
        {
            // The call is marshalled to the UI thread because a REST callback may arrive on
            // another thread. Exceptions are discarded.
            try
            {
                if (InvokeRequired)
                {
                    TypeDlgAddJsonArray dlg = new TypeDlgAddJsonArray(DlgAddJsonArray);
                    Invoke(dlg, new object[] { parJsonArray });
                }
                else
                {
                    DlgAddJsonArray(parJsonArray);
                }
            }
            catch { }

        }
        private delegate void TypeDlgAddJsonArray(Common.JsonItem parJsonArray);

        public void DlgAddJsonArray(Common.JsonItem parJsonArray)
        {
            if (parJsonArray != null)
            {
                // Each element supplies fileName, size (-1 when missing) and time. Rows here are
                // numbered from 0 by array position, while the device listing numbers rows from 1.
                for(int index = 0; index < parJsonArray.GetArrayCount(); index++)
                {
                    Common.JsonItem jsonItem = parJsonArray.GetArrayItemAsCollection(index);
                    if (jsonItem != null)
                    {
                        string fileName = jsonItem.GetPropertyString("fileName");
                        int fileSize = jsonItem.GetPropertyInt("size", -1);
                        string fileTime = jsonItem.GetPropertyString("time");
                        string fileDate = string.Empty;
                        try
                        {
                            // The time is parsed with the current culture. If parsing fails, the
                            // date cell stays empty and the row is still added.
                            DateTime dateTime = DateTime.Parse(fileTime);
                            fileDate = dateTime.ToShortDateString() + " " + dateTime.ToLongTimeString();
                        }
                        catch { }

                        // DlgAddItem is called directly because this method already runs on the UI
                        // thread.
                        DlgAddItem(index, fileName, fileSize, fileDate);
                    }
                }
            }
        }


        public void AddItem(int parIndex,string parItem,int parSize,string parTime)
        {
            // The FileTransfer callback may run on a non-UI thread, so the call is marshalled with
            // Invoke. Exceptions are discarded.
            try
            {
                if (InvokeRequired)
                {
                    TypeDlgAddItem dlg = new TypeDlgAddItem(DlgAddItem);
                    Invoke(dlg, new object[] { parIndex,parItem,parSize,parTime });
                }
                else
                {
                    DlgAddItem(parIndex,parItem,parSize,parTime);
                }
            }
            catch { }
        }

        private delegate void TypeDlgAddItem(int parIndex, string parItem, int parSize, string parTime);

        private void DlgAddItem(int parIndex,string parItem,int parSize,string parTime)
        {
            int insertIndex = -1;
            ListViewItem.ListViewSubItem listViewSubItem = null;

            // This finds the first row whose name sorts after the new one, ignoring case. For
            // example, with rows "a.log" and "c.log", adding "B.log" gives insertIndex 1. If no
            // name sorts after it, insertIndex stays -1 and the row is appended.
            for (int index = 0; index < listView.Items.Count; index++)
            {
                if(string.Compare(parItem,listView.Items[index].SubItems[1].Text,true)<0)
                {
                    insertIndex = index;
                    break;
                }
            }

            ListViewItem listViewItem = new ListViewItem(parIndex.ToString());
            listViewSubItem = new ListViewItem.ListViewSubItem();
            listViewSubItem.Text = parItem;
            listViewItem.SubItems.Add(listViewSubItem);

            listViewSubItem = new ListViewItem.ListViewSubItem();
            // A missing REST size appears as "-1 byte".
            listViewSubItem.Text = parSize.ToString() + " byte";
            listViewItem.SubItems.Add(listViewSubItem);

            if (flagCloud)
            {
                listViewSubItem = new ListViewItem.ListViewSubItem();
                listViewSubItem.Text = parTime;
                listViewItem.SubItems.Add(listViewSubItem);
            }

            // When sortList is false, rows keep arrival order.
            if (sortList && insertIndex >= 0)
            {
                listView.Items.Insert(insertIndex, listViewItem);
            }
            else
            {
                listView.Items.Add(listViewItem);
            }
        }

        private void listView_SelectedIndexChanged(object sender, EventArgs e)
        {
            string selectedItem = string.Empty;
            // The Download button is enabled only while a row with a non-empty number cell is
            // selected.
            if (listView.SelectedIndices.Count != 0)
            {
                int index = listView.SelectedIndices[0];
                try
                {
                    selectedItem = listView.Items[index].Text;
                }
                catch { }
            }

            if (!string.IsNullOrEmpty(selectedItem))
            {
                btn_Download.Enabled = true;
            }
            else
            {
                btn_Download.Enabled = false;
            }
        }

        private void btn_Download_Click(object sender, EventArgs e)
        {
            // downloadFile and downloadFolder are kept in fields because the read callbacks
            // rebuild the target path from them after this method returns.
            downloadFile = string.Empty;
            if (listView.SelectedIndices.Count != 0)
            {
                int index = listView.SelectedIndices[0];
                try
                {
                    downloadFile = listView.Items[index].SubItems[1].Text;
                    if (!string.IsNullOrEmpty(downloadFile))
                    {
                        FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
                        folderBrowserDialog.Description = "";
                        folderBrowserDialog.SelectedPath = downloadFolder;
                        if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                        {
                            downloadFolder = folderBrowserDialog.SelectedPath;
                            string downloadPath = GetDownloadPath(downloadFolder, downloadFile);
                            // A name that resolves outside the chosen folder is refused. An
                            // existing file is reported, not overwritten.
                            if (downloadPath == null)
                            {
                                MessageBox.Show("Download of file not possible");
                            }
                            else if (File.Exists(downloadPath))
                            {
                                MessageBox.Show("File already exist.");
                            }
                            else
                            {
                                // The remote name joins folder and file, for example "Spy/x.bin".
                                string fileName = folder + "/" + downloadFile;
                                if (flagCloud)
                                {
                                    if (restDeviceAdapter.CheckConnection())
                                    {
                                        // The activity display runs until a result arrives. An
                                        // immediate Error stops it, and an immediate Ok is written
                                        // at once through DlgRestFileDownloadResult.
                                        progressControl.StartShowDefaultActivity();
                                        CloudEmma.RestDeviceResult restDeviceResult = restDeviceAdapter.DoCallRestGet("/api/bmsapi/file-download/file/" + fileName, "gzip", DlgRestFileDownloadResult);

                                        switch (restDeviceResult.result)
                                        {
                                            case CloudEmma.RestDeviceResult.TypeResult.Error:
                                                progressControl.StopShowDefaultActivity();
                                                break;
                                            case CloudEmma.RestDeviceResult.TypeResult.Ok:
                                                DlgRestFileDownloadResult(restDeviceResult);
                                                break;
                                            default:
                                                break;
                                        }
                                    }
                                }
                                else
                                {
                                    // fileTransfer is set only by UpdateFileList on the device
                                    // path.
                                    if (fileTransfer != null)
                                    {
                                        FileDonwloadProgressForm fileDonwloadProgressForm = new FileDonwloadProgressForm();
                                        fileDonwloadProgressForm.SetData(fileTransfer, fileName, DlgFileTransferRead);

                                        // The progress form calls DlgFileTransferRead, which
                                        // writes the file before the form closes. Any result other
                                        // than OK shows the failure message.
                                        if (fileDonwloadProgressForm.ShowDialog() != DialogResult.OK)
                                        {
                                            MessageBox.Show("Download of file not possible");
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch { }
            }
        }

        private void DlgFileTransferRead(bool parOk, FileTransfer.FileTransferReadItem parFileTransferReadItem,byte parErrorId)
        {
            // The target path is computed again from the stored folder and file name. CloseItem is
            // called whenever an item was received, even if the path was rejected.
            if (parOk)
            {
                try
                {
                    if (parFileTransferReadItem != null)
                    {
                        string downloadPath = GetDownloadPath(downloadFolder, downloadFile);
                        if (downloadPath != null)
                        {
                            parFileTransferReadItem.WriteIntoFile(downloadPath);
                        }
                        parFileTransferReadItem.CloseItem();
                    }
                }
                catch { }
            }
        }

        public void DlgRestFileDownloadResult(CloudEmma.RestDeviceResult parRestDeviceResult)
        {
            // The activity display is stopped first, so it ends even when the result is an error
            // or carries no body.
            progressControl.StopShowDefaultActivity();

            if (parRestDeviceResult != null)
            {
                if ((parRestDeviceResult.result == CloudEmma.RestDeviceResult.TypeResult.Ok) && (parRestDeviceResult.bodyAsBinary != null))
                {
                    string downloadPath = GetDownloadPath(downloadFolder, downloadFile);
                    if (downloadPath != null)
                    {
                        // The whole response body is written as raw bytes to the checked path.
                        BinaryWriter binaryFileWriter = new BinaryWriter(File.OpenWrite(downloadPath));
                        binaryFileWriter.Write(parRestDeviceResult.bodyAsBinary);
                        binaryFileWriter.Flush();
                        binaryFileWriter.Close();
                    }
                }
            }
        }

        private static string GetDownloadPath(string parFolder, string parFile)
        {
            // Both paths are made absolute and the combined path must start with the folder plus a
            // separator, compared ignoring case. For example, folder "C:\Data" with "x.log" gives
            // "C:\Data\x.log". With "..\x.log" it gives "C:\x.log", which does not start with
            // "C:\Data\", so the result is null. The added separator keeps "C:\Data2\x.log" from
            // matching.
            string basePath = Path.GetFullPath(parFolder);
            string prefix = basePath.EndsWith(Path.DirectorySeparatorChar.ToString()) ? basePath : basePath + Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(Path.Combine(basePath, parFile));
            if (!fullPath.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }
            return fullPath;
        }

        private void listView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            try
            {
                Common.TypeSortBy sortBy = Common.TypeSortBy.Number;
                int col = e.Column;
                // The name and date columns sort as text, and the number and size columns as
                // numbers. Setting ListViewItemSorter sorts the list at once, always in ascending
                // order.
                if (col == 1 || col == 3)
                {
                    sortBy = Common.TypeSortBy.Text;
                }

                this.listView.ListViewItemSorter = new ListViewItemComparerUtil(e.Column, sortBy);
            }
            catch
            {              
            }
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            // The spy setting is sent only when the checkbox differs from the value read from the
            // device, and the stored log filter is sent back with it.
            if(spyEnable != checkBox_SpyEnable.Checked)
            {
                daliUnitIoT.SetLogSettings(logFilter, checkBox_SpyEnable.Checked);
            }
            Close();
        }

        /// <summary>
        /// The comparer orders ListViewItems by the text of one column, either as numbers or as
        /// strings.
        /// </summary>
        private class ListViewItemComparerUtil : System.Collections.IComparer
        {
            private int col;
            private Common.TypeSortBy sortBy;

            public ListViewItemComparerUtil()
            {
                col = 0;
            }

            public ListViewItemComparerUtil(int column)
            {
                col = column;
            }

            public ListViewItemComparerUtil(int column, Common.TypeSortBy parSortBy)
            {
                col = column;
                sortBy = parSortBy;
            }

            public int Compare(object x, object y)
            {
                // In Number mode both cells are converted to doubles. If conversion throws,
                // control falls through to the final return, so that pair counts as equal.
                switch (sortBy)
                {
                    case Common.TypeSortBy.Number:
                        try
                        {
                            double valueY = Common.StringUtil.StringToDouble(((ListViewItem)y).SubItems[col].Text);
                            double valueX = Common.StringUtil.StringToDouble(((ListViewItem)x).SubItems[col].Text);
                            if (valueX < valueY)
                                return -1;
                            if (valueX > valueY)
                                return 1;
                            return 0;
                        }
                        catch
                        { }
                        break;

                    case Common.TypeSortBy.Text:
                    case Common.TypeSortBy.Alphabetical:
                    case Common.TypeSortBy.PropertyArrange:
                        {
                            // Text modes use the culture-sensitive, case-sensitive string.Compare
                            // on the chosen column.
                            return string.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);
                        }
                }
                return 0;
            }
        }
    }
}
