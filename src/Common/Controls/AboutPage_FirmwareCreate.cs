/*
 * Lets the user put together a firmware update file. Picking a product in the combo box builds a
 * list of hardware variants, each with a row for choosing a .bin file, and the user also sets a
 * comment, a major and minor version, and an output directory. Every edit is written into the one
 * shared FirmwareEntry, and then RefreshCreateData runs. That refresh passes the entry to the
 * adapter, asks whether the data is valid, rebuilds the target .ofw path, and shows or hides
 * controls to match. The create button hands the last computed path to the adapter and reports the
 * result. Exceptions are caught inside each handler and not passed on.
 */
using DaliCommunication.Adapter;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Common.Controls
{
    /// <summary>
    /// Stellt eine Seite dar, welche zur Erstellung von Updatedateien dient.
    /// </summary>
    public class AboutPage_FirmwareCreate : AboutPage_Base
    {
        #region Constants and Fields

        /// <summary>
        /// Auflistung aller Boxdaten im Produktkombinationsfeld.
        /// </summary>
        private List<BoxData> comboDataProduct = new List<BoxData>();

        /// <summary>
        /// Adapterobjekt zur Erstellung von Firmwaredateien.
        /// </summary>
        private Adapter_Base adapterCreateFirmware = new Adapter_Base();

        /// <summary>
        /// Dateiname der zu erstellenden Firmwaredatei.
        /// </summary>
        private string fileCreate = "";

        /// <summary>
        /// Struktur der zu erstellenden Firmwaredaten.
        /// </summary>
        private FirmwareEntry firmwareCreateEntry = new FirmwareEntry();

        /// <summary>
        /// Rückgabemethode des Zielverzeichnisses der zu erstellenden Firmwaredatei.
        /// </summary>
        public string DirectoryOfwCreate
        {
            // Setting this does not update textBox_OutputDirectory. The text box copies the value
            // only in Load and after a folder browse, but the next refresh already uses the new
            // value as the folder of the .ofw file.
            get { return directoryOfwCreate; }
            set { directoryOfwCreate = value; }
        }
        
        /// <summary>
        /// Zielverzeichnis der zu erstellenden Firmwaredatei.
        /// </summary>
        private string directoryOfwCreate = "";

        /// <summary>
        /// Rückgabemethode des Verzeichnisses der geöffneten Firmwaredatei.
        /// </summary>
        public string DirectoryBinCreate
        {
            // Holds the folder of the last chosen .bin file. FirmwareFileBrowse opens its dialog
            // there and fills this value from the output directory whenever it is empty.
            get { return directoryBinCreate; }
            set { directoryBinCreate = value; }
        }

        /// <summary>
        /// Verzeichnis der geöffneten Firmwaredatei.
        /// </summary>
        private string directoryBinCreate = "";

        #endregion Constants and Fields

        #region Constructors and Destructors

        /// <summary>
        /// Initialisiert eine neue Instanz der AboutPage_FirmwareCreate Klasse.
        /// </summary>
        public AboutPage_FirmwareCreate()
        {
            try
            {
                // The designer controls must exist before SetComboBoxProduct binds the product
                // list to comboBox_CreateProduct.
                InitializeComponent();

                // If either step throws, the exception is swallowed and the page stays only partly
                // set up.
                SetComboBoxProduct();
            }
            catch
            {
            }
        }

        #endregion Constructors and Destructors

        #region Methods

        /// <summary>
        /// Tritt auf, wenn die Seite geladen wird.
        /// </summary>
        /// <param name="sender">Objekt, welches dieses Ereignis aufruft.</param>
        /// <param name="e">Ereignisparameter.</param>
        private void AboutPage_FirmwareCreate_Load(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    // Resets the entry before the first refresh, so the page starts from the
                    // entry's reset state; the refresh then passes that state to the adapter and
                    // sets which controls are visible.
                    ResetFirmwareCreateData();
                    RefreshCreateData();
                    Text = GetTabText();

                    label_CreateProduct.Text = Resource.GetString("IDS_Product");
                    label_CreateComment.Text = Resource.GetString("IDS_Comment");
                    label_OutputDirectory.Text = Resource.GetString("IDS_OutputDirectory");
                    label_CreateVersionMinor.Text = Resource.GetString("IDS_VersionMinor");
                    label_CreateVersionMajor.Text = Resource.GetString("IDS_VersionMajor");
                    groupBox_Firmware.Text = Resource.GetString("IDS_FirmwareFiles");

                    // These captions are temporary. Every later refresh overwrites the six file
                    // labels with hardware names from Firmware.GetNameHW, or with an empty string
                    // for unused rows.
                    label_FirmwareFile1.Text = Resource.GetString("IDS_FirmwareFile1");
                    label_FirmwareFile2.Text = Resource.GetString("IDS_FirmwareFile2");
                    label_FirmwareFile3.Text = Resource.GetString("IDS_FirmwareFile3");
                    label_FirmwareFile4.Text = Resource.GetString("IDS_FirmwareFile4");
                    label_FirmwareFile5.Text = Resource.GetString("IDS_FirmwareFile5");
                    label_FirmwareFile6.Text = Resource.GetString("IDS_FirmwareFile6");

                    button_FirmwareFile1.Text = Resource.GetString("IDS_Browse");
                    button_FirmwareFile2.Text = Resource.GetString("IDS_Browse");
                    button_FirmwareFile3.Text = Resource.GetString("IDS_Browse");
                    button_FirmwareFile4.Text = Resource.GetString("IDS_Browse");
                    button_FirmwareFile5.Text = Resource.GetString("IDS_Browse");
                    button_FirmwareFile6.Text = Resource.GetString("IDS_Browse");
                    button_OutputDirectoryBrowse.Text = Resource.GetString("IDS_Browse");
                    // Uses the same resource string as GetTabText, so the tab and the create
                    // button show the same caption.
                    button_CreateUpdateFile.Text = Resource.GetString("IDS_CreateUpdateFile");

                    // Shows an output directory that was set through DirectoryOfwCreate before the
                    // page loaded.
                    textBox_OutputDirectory.Text = directoryOfwCreate.ToString();
                }
                catch
                {
                }
            }
            catch
            {
            }
        }
        
        /// <summary>
        /// Gibt den Text des Reiters zurück.
        /// </summary>
        /// <returns>Text des Reiters.</returns>
        public override string GetTabText()
        {
            // Called from Load to set the page's Text.
            return Resource.GetString("IDS_CreateUpdateFile");
        }

        /// <summary>
        /// Fügt dem Produktkombinationsfeld die Boxdaten hinzu.
        /// </summary>
        public void SetComboBoxProduct()
        {
            // The binding is detached before the backing list is cleared and refilled. Assigning
            // DataSource again afterwards makes the combo box read the four new entries.
            try
            {
                // Produkt combobox
                comboBox_CreateProduct.DataSource = null;
                comboDataProduct.Clear();
                // None is added first, so index 0, selected below, means that no product is
                // chosen.
                comboDataProduct.Add(new BoxData(Firmware.GetNameProduct(Firmware.Product.None), Firmware.Product.None));
                comboDataProduct.Add(new BoxData(Firmware.GetNameProduct(Firmware.Product.Magic), Firmware.Product.Magic));
                comboDataProduct.Add(new BoxData(Firmware.GetNameProduct(Firmware.Product.MagicG3), Firmware.Product.MagicG3));
                comboDataProduct.Add(new BoxData(Firmware.GetNameProduct(Firmware.Product.Professional), Firmware.Product.Professional));
                comboBox_CreateProduct.DataSource = comboDataProduct;
                // BoxData supplies the property names used for the display text and for the value
                // of each entry.
                comboBox_CreateProduct.ValueMember = BoxData.ValueMember;
                comboBox_CreateProduct.DisplayMember = BoxData.DisplayMember;
                // SelectionChangeCommitted does not fire for this selection made in code, so no
                // hardware list is built here; only a user's choice calls SetProductData.
                comboBox_CreateProduct.SelectedIndex = 0;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Tritt auf, wenn der Archiv Ausgabe Durchsuchenknopf geklickt wird.
        /// </summary>
        /// <param name="sender">Objekt, welches dieses Ereignis auslöst.</param>
        /// <param name="e">Ereignisparameter.</param>
        private void button_CreateOutputFileBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                FolderBrowserDialog FolderDlg = new FolderBrowserDialog();
                FolderDlg.Description = Resource.GetString("IDS_UpdateFile_Directory");
                // The dialog opens at the current output directory, or at its own default while
                // that directory is still empty.
                FolderDlg.SelectedPath = directoryOfwCreate.ToString();

                // On cancel the directory stays as it was; the refresh in finally runs either way.
                if (FolderDlg.ShowDialog() == DialogResult.OK)
                {
                    directoryOfwCreate = FolderDlg.SelectedPath;
                    textBox_OutputDirectory.Text = directoryOfwCreate;
                }
            }
            catch
            {
            }
            finally
            {
                // The refresh rebuilds fileCreate with the new directory, so the next create click
                // writes into the chosen folder.
                RefreshCreateData();
            }
        }

        /// <summary>
        /// Tritt auf, wenn die Textbox des Kommentars verändert wird.
        /// </summary>
        /// <param name="sender">Objekt, welches dieses Ereignis auslöst.</param>
        /// <param name="e">Ereignisparameter.</param>
        private void textBox_CreateComment_TextChanged(object sender, EventArgs e)
        {
            try
            {
                TextBox textBoxSender = (TextBox)sender;

                try
                {
                    // The comment is stored exactly as typed, and an empty comment is accepted.
                    firmwareCreateEntry.comment = textBoxSender.Text;
                }
                catch
                {
                }
                RefreshCreateData();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Tritt auf, wenn die Textbox der Unterversionsnummer verändert wird.
        /// </summary>
        /// <param name="sender">Objekt, welches dieses Ereignis auslöst.</param>
        /// <param name="e">Ereignisparameter.</param>
        private void textBox_CreateVersionMinor_TextChanged(object sender, EventArgs e)
        {
            try
            {
                TextBox textBoxSender = (TextBox)sender;

                try
                {
                    // int.Parse throws on empty text, letters, or numbers outside the int range.
                    // The inner catch then keeps the previous value, and the refresh below writes
                    // that value back into the box. For example, typing "1a" after "1" turns the
                    // box back into "1", and "05" becomes "5".
                    firmwareCreateEntry.versionMinor = int.Parse(textBoxSender.Text);
                }
                catch
                {
                }
                // Runs even after a failed parse, so the box always shows the stored number again.
                RefreshCreateData();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Tritt auf, wenn die Textbox der Hauptversionsnummer verändert wird.
        /// </summary>
        /// <param name="sender">Objekt, welches dieses Ereignis auslöst.</param>
        /// <param name="e">Ereignisparameter.</param>
        private void textBox_CreateVersionMajor_TextChanged(object sender, EventArgs e)
        {
            try
            {
                TextBox textBoxSender = (TextBox)sender;

                try
                {
                    // Follows the same rule as the minor version. A failed parse keeps the old
                    // major number, and the refresh writes versionMajor.ToString() back, so "02"
                    // is shown as "2".
                    firmwareCreateEntry.versionMajor = int.Parse(textBoxSender.Text);
                }
                catch
                {
                }
                RefreshCreateData();
            }
            catch
            {
            }
        }


        /// <summary>
        /// Tritt auf, wenn ein Wert aus der Produktkombinationsfeld gewählt wird.
        /// </summary>
        /// <param name="sender">Objekt, welches dieses Ereignis auslöst.</param>
        /// <param name="e">Ereignisparameter.</param> 
        private void comboBox_CreateProduct_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                // SelectedItem is one of the BoxData objects from comboDataProduct, and its Data
                // holds the Firmware.Product value.
                BoxData boxDataSelected = (BoxData)comboBox_CreateProduct.SelectedItem;
                Firmware.Product product = Firmware.Product.None;
                if (boxDataSelected != null)
                {
                    // SetProductData runs only when an item is selected; the refresh below runs in
                    // either case.
                    product = (Firmware.Product)boxDataSelected.Data;
                    SetProductData(product);
                }
                RefreshCreateData();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fügt die neuen Firmwaredaten der Struktur hinzu.
        /// </summary>
        /// <param name="parProduct">Produkt nach welchem der Ablauf wiederholt wird.</param>
        private void SetProductData(Firmware.Product parProduct)
        {
            try
            {
                FirmwareEntryHardware firmDataHw = null;
                // Choosing the product the entry already has changes nothing, so chosen .bin files
                // and versions are kept. Only a different product calls Reset and rebuilds the
                // hardware list.
                if (parProduct != firmwareCreateEntry.idProduct)
                {
                    firmwareCreateEntry.Reset();
                    firmwareCreateEntry.idProduct = parProduct;
                    // The order of the Add calls decides which browse row each hardware variant
                    // gets: entryHW index 0 is row 1. Professional fills three rows, Magic six,
                    // and MagicG3 one. None and any other value add nothing in this switch.
                    switch (parProduct)
                    {
                        case Firmware.Product.Professional:
                            firmDataHw = new FirmwareEntryHardware();
                            firmDataHw.idHw = Firmware.Hardware.Professional_4_Ports_512MB;
                            firmwareCreateEntry.entryHW.Add(firmDataHw);

                            firmDataHw = new FirmwareEntryHardware();
                            firmDataHw.idHw = Firmware.Hardware.Professional_4_Ports_512MB_RTC;
                            firmwareCreateEntry.entryHW.Add(firmDataHw);

                            firmDataHw = new FirmwareEntryHardware();
                            firmDataHw.idHw = Firmware.Hardware.Professional_4_Ports_512MB_RTC_nF;
                            firmwareCreateEntry.entryHW.Add(firmDataHw);
                            break;

                        case Firmware.Product.Magic:
                            firmDataHw = new FirmwareEntryHardware();
                            firmDataHw.idHw = Firmware.Hardware.Magic;
                            firmwareCreateEntry.entryHW.Add(firmDataHw);

                            firmDataHw = new FirmwareEntryHardware();
                            firmDataHw.idHw = Firmware.Hardware.Magic_v2;
                            firmwareCreateEntry.entryHW.Add(firmDataHw);

                            firmDataHw = new FirmwareEntryHardware();
                            firmDataHw.idHw = Firmware.Hardware.Magic_v3;
                            firmwareCreateEntry.entryHW.Add(firmDataHw);

                            firmDataHw = new FirmwareEntryHardware();
                            firmDataHw.idHw = Firmware.Hardware.Magic_v4;
                            firmwareCreateEntry.entryHW.Add(firmDataHw);

                            firmDataHw = new FirmwareEntryHardware();
                            firmDataHw.idHw = Firmware.Hardware.Magic_v5;
                            firmwareCreateEntry.entryHW.Add(firmDataHw);

                            firmDataHw = new FirmwareEntryHardware();
                            firmDataHw.idHw = Firmware.Hardware.MagicInv_v6;
                            firmwareCreateEntry.entryHW.Add(firmDataHw);
                            break;

                        case Firmware.Product.MagicG3:
                            firmDataHw = new FirmwareEntryHardware();
                            firmDataHw.idHw = Firmware.Hardware.MagicG3_v1;
                            firmwareCreateEntry.entryHW.Add(firmDataHw);
                            break;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Tritt auf, wenn der erste Firmwaredateidurchsuchenknopf geklickt wird.
        /// </summary>
        /// <param name="sender">Objekt, welches dieses Ereignis auslöst.</param>
        /// <param name="e">Ereignisparameter.</param>
        private void button_FirmwareFile1_Click(object sender, EventArgs e)
        {
            try
            {
                // Each browse button passes its zero-based row index and its own text box, so
                // button 1 maps to entryHW[0] and button 6 to entryHW[5].
                FirmwareFileBrowse(0, textBox_FirmwareFile1);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Tritt auf, wenn der zweite Firmwaredateidurchsuchenknopf geklickt wird.
        /// </summary>
        /// <param name="sender">Objekt, welches dieses Ereignis auslöst.</param>
        /// <param name="e">Ereignisparameter.</param>
        private void button_FirmwareFile2_Click(object sender, EventArgs e)
        {
            try
            {
                FirmwareFileBrowse(1, textBox_FirmwareFile2);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Tritt auf, wenn der dritte Firmwaredateidurchsuchenknopf geklickt wird.
        /// </summary>
        /// <param name="sender">Objekt, welches dieses Ereignis auslöst.</param>
        /// <param name="e">Ereignisparameter.</param>
        private void button_FirmwareFile3_Click(object sender, EventArgs e)
        {
            try
            {
                FirmwareFileBrowse(2, textBox_FirmwareFile3);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Ermöglicht dem Anwender den Ort und Namen der zu öffnenden Firmwaredatei festzulegen.
        /// </summary>
        /// <param name="parIndex">Index der Feldstruktur.</param>
        /// <param name="parTextBox">Textbox, welche nur Lesbar ist.</param>
        private void FirmwareFileBrowse(int parIndex, TextBox parTextBox)
        {
            try
            {
                // A row beyond the current hardware list opens no dialog, although the refresh in
                // finally still runs. For example, with MagicG3 only index 0 passes this check.
                if (firmwareCreateEntry.entryHW.Count > parIndex)
                {
                    OpenFileDialog FileDlg = new OpenFileDialog();
                    FileDlg.Title = Resource.GetString("IDS_Firmware_Open");
                    FileDlg.Filter = Resource.GetString("IDS_Filter_FirmwareBin");
                    FileDlg.DefaultExt = "bin";

                    // Before any .bin file has been chosen, the dialog starts in the output
                    // directory.
                    if (string.IsNullOrEmpty(directoryBinCreate))
                    {
                        directoryBinCreate = directoryOfwCreate;
                    }
                    FileDlg.InitialDirectory = directoryBinCreate;

                    if (FileDlg.ShowDialog() == DialogResult.OK)
                    {
                        // The folder is remembered before the existence check, so even a rejected
                        // name sets where the next dialog opens.
                        directoryBinCreate = Path.GetDirectoryName(FileDlg.FileName);

                        try
                        {
                            // Only an existing file is stored. The entry keeps the full path,
                            // which reaches the adapter on the next refresh, while the read-only
                            // box shows just the file name.
                            if (File.Exists(FileDlg.FileName))
                            {
                                firmwareCreateEntry.entryHW[parIndex].fileNameBin = FileDlg.FileName;
                                if (parTextBox != null)
                                {
                                    parTextBox.Text = Path.GetFileName(firmwareCreateEntry.entryHW[parIndex].fileNameBin);
                                }
                            }
                            else
                            {
                                string msg = FileDlg.FileName + Resource.GetString("IDS_CannotBeRead");
                                MessageBox.Show(this, msg, Resource.GetString("IDS_Attention"), MessageBoxButtons.OK);
                            }
                        }
                        catch
                        {
                            // Exceptions from the path or file checks produce the same "cannot be
                            // read" message, and the entry is not changed.
                            string msg = FileDlg.FileName + Resource.GetString("IDS_CannotBeRead");
                            MessageBox.Show(this, msg, Resource.GetString("IDS_Attention"), MessageBoxButtons.OK);
                        }
                    }
                }
            }
            catch
            {
            }
            finally
            {
                // Refreshes even after a cancel or an error, so the rows and the create button
                // match the entry.
                RefreshCreateData();
            }
        }

        /// <summary>
        /// Tritt auf, wenn der vierte Firmwaredateidurchsuchenknopf geklickt wird.
        /// </summary>
        /// <param name="sender">Objekt, welches dieses Ereignis auslöst.</param>
        /// <param name="e">Ereignisparameter.</param>
        private void button_FirmwareFile4_Click(object sender, EventArgs e)
        {
            try
            {
                FirmwareFileBrowse(3, textBox_FirmwareFile4);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Tritt auf, wenn der fünfte Firmwaredateidurchsuchenknopf geklickt wird.
        /// </summary>
        /// <param name="sender">Objekt, welches dieses Ereignis auslöst.</param>
        /// <param name="e">Ereignisparameter.</param>
        private void button_FirmwareFile5_Click(object sender, EventArgs e)
        {
            try
            {
                FirmwareFileBrowse(4, textBox_FirmwareFile5);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Tritt auf, wenn der sechste Firmwaredateidurchsuchenknopf geklickt wird.
        /// </summary>
        /// <param name="sender">Objekt, welches dieses Ereignis auslöst.</param>
        /// <param name="e">Ereignisparameter.</param>
        private void button_FirmwareFile6_Click(object sender, EventArgs e)
        {
            try
            {
                FirmwareFileBrowse(5, textBox_FirmwareFile6);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Aktualisiert die Firmwaredatei.
        /// </summary> 
        public void RefreshCreateData()
        {
            // Event handlers run on the UI thread and take the else branch. A call from another
            // thread is passed to the UI thread with Invoke, which waits until
            // DlgRefreshCreateData has finished there.
            if (InvokeRequired)
            {
                try
                {
                    TypeDlgFirmwareCreateData d = new TypeDlgFirmwareCreateData(DlgRefreshCreateData);
                    Invoke(d, null);
                }
                catch
                {
                }
            }
            else
            {
                DlgRefreshCreateData();
            }
        }

        /// <summary>
        /// Aktualisiert die Firmwaredatei.
        /// </summary> 
        private void DlgRefreshCreateData()
        {
            try
            {
                string text = "";
                string name = "";
                bool itemEnabled = false;

                // The entry must reach the adapter before the validity check below; otherwise the
                // check would judge the data the adapter received last time.
                SetFirmwareCreateData();

                bool itemOkay = adapterCreateFirmware.FirmwareFileCreateDataIsValid();

                // Builds the target name from the product's enum name and the versions, with the
                // minor version padded to two digits. For example, Magic with major 2 and minor 5
                // gives "Magic v2.05.ofw", and a minor of 123 gives "Magic v2.123.ofw". The name
                // is rebuilt on every refresh, and the create button uses the result of the latest
                // one.
                name = firmwareCreateEntry.idProduct.ToString() + " v" + firmwareCreateEntry.versionMajor.ToString() + "." + firmwareCreateEntry.versionMinor.ToString("00") + ".ofw";
                // If the output directory is empty, Path.Combine returns just the file name, which
                // is then a relative path.
                fileCreate = Path.Combine(directoryOfwCreate, name);

                // With product None, the comment, version and output directory fields are hidden.
                // The create button, set a few lines below, depends only on the adapter's verdict
                // and not on the product.
                bool itemProduct = firmwareCreateEntry.idProduct != Firmware.Product.None;
                // The file group is shown whenever the entry has at least one hardware variant.
                groupBox_Firmware.Visible = firmwareCreateEntry.entryHW.Count != 0;

                // Ausgabeverzeichnis
                button_OutputDirectoryBrowse.Visible = true;
                // Visible was set to true just above but is set to itemProduct again further down,
                // and that later assignment is the one that counts.
                button_OutputDirectoryBrowse.Enabled = itemProduct;
                label_OutputDirectory.Visible = itemProduct;
                textBox_OutputDirectory.Visible = itemProduct;

                // Aktualisierung erstellen
                button_CreateUpdateFile.Visible = itemOkay;

                // Comment
                label_CreateComment.Visible = itemProduct;
                textBox_CreateComment.Visible = itemProduct;

                // Versionsnummer der Unterversion
                label_CreateVersionMinor.Visible = itemProduct;
                textBox_CreateVersionMinor.Visible = itemProduct;

                // Versionsnummer der Produktversion
                label_CreateVersionMajor.Visible = itemProduct;
                textBox_CreateVersionMajor.Visible = itemProduct;

                // Produkt
                label_CreateProduct.Visible = true;
                comboBox_CreateProduct.Visible = true;

                button_OutputDirectoryBrowse.Visible = itemProduct;

                // Writing the stored values back raises TextChanged on these boxes, which runs
                // their handlers again. This is how an unparsable version text is replaced by the
                // last valid number.
                textBox_CreateComment.Text = firmwareCreateEntry.comment;
                textBox_CreateVersionMinor.Text = firmwareCreateEntry.versionMinor.ToString();
                textBox_CreateVersionMajor.Text = firmwareCreateEntry.versionMajor.ToString();


                // There are always six rows. Rows at or beyond entryHW.Count are hidden and their
                // texts cleared; for example, Professional shows rows 1 to 3 and MagicG3 only row
                // 1.
                for (int idx = 0; idx < 6; idx++)
                {
                    itemEnabled = firmwareCreateEntry.entryHW.Count > idx;

                    text = "";
                    name = "";
                    if (itemEnabled)
                    {
                        text = Firmware.GetNameHW(firmwareCreateEntry.entryHW[idx].idHw);
                        // Only the file name is shown; the full path stays in the entry.
                        name = Path.GetFileName(firmwareCreateEntry.entryHW[idx].fileNameBin);
                    }

                    // Maps the loop index to that row's label, read-only text box and browse
                    // button.
                    switch (idx)
                    {
                        case 0:
                            label_FirmwareFile1.Text = text;
                            label_FirmwareFile1.Visible = itemEnabled;
                            textBox_FirmwareFile1.Text = name;
                            textBox_FirmwareFile1.Visible = itemEnabled;
                            button_FirmwareFile1.Visible = itemEnabled;
                            break;

                        case 1:
                            label_FirmwareFile2.Text = text;
                            label_FirmwareFile2.Visible = itemEnabled;
                            textBox_FirmwareFile2.Text = name;
                            textBox_FirmwareFile2.Visible = itemEnabled;
                            button_FirmwareFile2.Visible = itemEnabled;
                            break;

                        case 2:
                            label_FirmwareFile3.Text = text;
                            label_FirmwareFile3.Visible = itemEnabled;
                            textBox_FirmwareFile3.Text = name;
                            textBox_FirmwareFile3.Visible = itemEnabled;
                            button_FirmwareFile3.Visible = itemEnabled;
                            break;

                        case 3:
                            label_FirmwareFile4.Text = text;
                            label_FirmwareFile4.Visible = itemEnabled;
                            textBox_FirmwareFile4.Text = name;
                            textBox_FirmwareFile4.Visible = itemEnabled;
                            button_FirmwareFile4.Visible = itemEnabled;
                            break;

                        case 4:
                            label_FirmwareFile5.Text = text;
                            label_FirmwareFile5.Visible = itemEnabled;
                            textBox_FirmwareFile5.Text = name;
                            textBox_FirmwareFile5.Visible = itemEnabled;
                            button_FirmwareFile5.Visible = itemEnabled;
                            break;

                        case 5:
                            label_FirmwareFile6.Text = text;
                            label_FirmwareFile6.Visible = itemEnabled;
                            textBox_FirmwareFile6.Text = name;
                            textBox_FirmwareFile6.Visible = itemEnabled;
                            button_FirmwareFile6.Visible = itemEnabled;
                            break;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Tritt auf, wenn der Knopf zur Erstellung der Aktualisierungsdatei geklickt wird.
        /// </summary>
        /// <param name="sender">Objekt, welches dieses Ereignis auslöst.</param>
        /// <param name="e">Ereignisparameter.</param>
        private void button_CreateUpdateFile_Click(object sender, EventArgs e)
        {
            // The button is visible only while the adapter reports the data as valid, as set in
            // the last refresh.
            try
            {
                string msg = "";
                string error = "";

                // Firmwaredatei erstellen
                error = adapterCreateFirmware.FirmwareFileCreateStart(fileCreate);

                // FirmwareFileCreateStart returns an error text, and an empty text means the file
                // was created at fileCreate.
                if (error.Length == 0)
                {
                    msg = fileCreate + " " + Resource.GetString("IDS_Created");
                    MessageBox.Show(this, msg, Resource.GetString("IDS_Success"), MessageBoxButtons.OK);
                }
                else
                {
                    msg = fileCreate + " " + Resource.GetString("IDS_NotCreated");
                    // A failure is logged with the short message and the adapter's error text as
                    // separate arguments. The message box then shows both, separated by a blank
                    // line.
                    ProtocolCenter.Add(LogbookTypes.RaiseCategory.ERROR, LogbookTypes.Logging.FILE, msg, error);
                    msg += Environment.NewLine;
                    msg += Environment.NewLine;
                    msg += error;
                    MessageBox.Show(this, msg, Resource.GetString("IDS_Attention"), MessageBoxButtons.OK);
                }

                return;
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Setzt den Inhalt der Struktur auf die Grundeinstellungen zurück.
        /// </summary>
        private void ResetFirmwareCreateData()
        {
            try
            {
                // Called only from Load, before the first refresh.
                firmwareCreateEntry.Reset();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Setzt den Inhalt der Struktur in einen bestimmten Zustand.
        /// </summary>
        private void SetFirmwareCreateData()
        {
            try
            {
                // Passes the whole entry to the adapter. Because this runs at the start of every
                // refresh, the adapter's validity check and a later create click both work on the
                // page's current data.
                adapterCreateFirmware.FirmwareFileCreateDataSet(firmwareCreateEntry);
            }
            catch
            {
            }
        }

        #endregion Methods

        #region Component Designer generated code

        /// <summary>
        /// Delegat zur threadsicheren Aktualisierung der Firmwaredaten.
        /// </summary>
        private delegate void TypeDlgFirmwareCreateData();

        /// <summary>
        /// Each of the six hardware rows in groupBox_Firmware is made of a label, a read-only text
        /// box and a browse button, which DlgRefreshCreateData shows or hides together.
        /// </summary>
        private IContainer components = null;
        private GroupBox groupBox_Firmware;
        private Button button_FirmwareFile4;
        private Label label_FirmwareFile4;
        private TextBox textBox_FirmwareFile4;
        private Button button_FirmwareFile5;
        private Label label_FirmwareFile5;
        private TextBox textBox_FirmwareFile5;
        private Button button_FirmwareFile1;
        private Label label_FirmwareFile1;
        private TextBox textBox_FirmwareFile1;
        private Button button_FirmwareFile3;
        private Label label_FirmwareFile3;
        private TextBox textBox_FirmwareFile3;
        private Button button_FirmwareFile2;
        private Label label_FirmwareFile2;
        private TextBox textBox_FirmwareFile2;
        private ComboBox comboBox_CreateProduct;
        private Label label_CreateProduct;
        private Label label_CreateVersionMajor;
        private Button button_OutputDirectoryBrowse;
        private TextBox textBox_CreateVersionMajor;
        private TextBox textBox_OutputDirectory;
        private TextBox textBox_CreateComment;
        private TextBox textBox_CreateVersionMinor;
        private Label label_OutputDirectory;
        private Label label_CreateVersionMinor;
        private Label label_CreateComment;
        private Button button_CreateUpdateFile;
        private Button button_FirmwareFile6;
        private Label label_FirmwareFile6;
        private TextBox textBox_FirmwareFile6;

        /// <summary>
        /// Gibt die verwendeten Ressourcen frei.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen freigegeben werden sollen.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when managed resources are being released, then
            // calls the base implementation.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialisiert die Steuerelemente der Seite.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_Firmware = new GroupBox();
            this.button_FirmwareFile4 = new Button();
            this.label_FirmwareFile4 = new Label();
            this.textBox_FirmwareFile4 = new TextBox();
            this.button_FirmwareFile5 = new Button();
            this.label_FirmwareFile5 = new Label();
            this.textBox_FirmwareFile5 = new TextBox();
            this.button_FirmwareFile1 = new Button();
            this.label_FirmwareFile1 = new Label();
            this.textBox_FirmwareFile1 = new TextBox();
            this.button_FirmwareFile3 = new Button();
            this.label_FirmwareFile3 = new Label();
            this.textBox_FirmwareFile3 = new TextBox();
            this.button_FirmwareFile2 = new Button();
            this.label_FirmwareFile2 = new Label();
            this.textBox_FirmwareFile2 = new TextBox();
            this.comboBox_CreateProduct = new ComboBox();
            this.label_CreateProduct = new Label();
            this.label_CreateVersionMajor = new Label();
            this.button_OutputDirectoryBrowse = new Button();
            this.textBox_CreateVersionMajor = new TextBox();
            this.textBox_OutputDirectory = new TextBox();
            this.textBox_CreateComment = new TextBox();
            this.textBox_CreateVersionMinor = new TextBox();
            this.label_OutputDirectory = new Label();
            this.label_CreateVersionMinor = new Label();
            this.label_CreateComment = new Label();
            this.button_CreateUpdateFile = new Button();
            this.button_FirmwareFile6 = new Button();
            this.label_FirmwareFile6 = new Label();
            this.textBox_FirmwareFile6 = new TextBox();
            this.groupBox_Firmware.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Firmware
            // 
            this.groupBox_Firmware.Controls.Add(this.button_FirmwareFile6);
            this.groupBox_Firmware.Controls.Add(this.label_FirmwareFile6);
            this.groupBox_Firmware.Controls.Add(this.textBox_FirmwareFile6);
            this.groupBox_Firmware.Controls.Add(this.button_FirmwareFile4);
            this.groupBox_Firmware.Controls.Add(this.label_FirmwareFile4);
            this.groupBox_Firmware.Controls.Add(this.textBox_FirmwareFile4);
            this.groupBox_Firmware.Controls.Add(this.button_FirmwareFile5);
            this.groupBox_Firmware.Controls.Add(this.label_FirmwareFile5);
            this.groupBox_Firmware.Controls.Add(this.textBox_FirmwareFile5);
            this.groupBox_Firmware.Controls.Add(this.button_FirmwareFile1);
            this.groupBox_Firmware.Controls.Add(this.label_FirmwareFile1);
            this.groupBox_Firmware.Controls.Add(this.textBox_FirmwareFile1);
            this.groupBox_Firmware.Controls.Add(this.button_FirmwareFile3);
            this.groupBox_Firmware.Controls.Add(this.label_FirmwareFile3);
            this.groupBox_Firmware.Controls.Add(this.textBox_FirmwareFile3);
            this.groupBox_Firmware.Controls.Add(this.button_FirmwareFile2);
            this.groupBox_Firmware.Controls.Add(this.label_FirmwareFile2);
            this.groupBox_Firmware.Controls.Add(this.textBox_FirmwareFile2);
            this.groupBox_Firmware.Location = new Point(17, 145);
            this.groupBox_Firmware.Name = "groupBox_Firmware";
            this.groupBox_Firmware.Size = new Size(659, 182);
            this.groupBox_Firmware.TabIndex = 32;
            this.groupBox_Firmware.TabStop = false;
            this.groupBox_Firmware.Text = "Firmware files";
            // 
            // button_FirmwareFile4
            // 
            this.button_FirmwareFile4.Location = new Point(573, 99);
            this.button_FirmwareFile4.Name = "button_FirmwareFile4";
            this.button_FirmwareFile4.Size = new Size(80, 23);
            this.button_FirmwareFile4.TabIndex = 20;
            this.button_FirmwareFile4.Text = "Browse";
            this.button_FirmwareFile4.UseVisualStyleBackColor = true;
            this.button_FirmwareFile4.Click += new EventHandler(this.button_FirmwareFile4_Click);
            // 
            // label_FirmwareFile4
            // 
            this.label_FirmwareFile4.AutoSize = true;
            this.label_FirmwareFile4.Location = new Point(15, 102);
            this.label_FirmwareFile4.Name = "label_FirmwareFile4";
            this.label_FirmwareFile4.Size = new Size(74, 13);
            this.label_FirmwareFile4.TabIndex = 18;
            this.label_FirmwareFile4.Text = "Firmware file 4";
            // 
            // textBox_FirmwareFile4
            // 
            this.textBox_FirmwareFile4.Location = new Point(291, 99);
            this.textBox_FirmwareFile4.Name = "textBox_FirmwareFile4";
            this.textBox_FirmwareFile4.ReadOnly = true;
            this.textBox_FirmwareFile4.Size = new Size(276, 20);
            this.textBox_FirmwareFile4.TabIndex = 19;
            // 
            // button_FirmwareFile5
            // 
            this.button_FirmwareFile5.Location = new Point(573, 125);
            this.button_FirmwareFile5.Name = "button_FirmwareFile5";
            this.button_FirmwareFile5.Size = new Size(80, 23);
            this.button_FirmwareFile5.TabIndex = 17;
            this.button_FirmwareFile5.Text = "Browse";
            this.button_FirmwareFile5.UseVisualStyleBackColor = true;
            this.button_FirmwareFile5.Click += new EventHandler(this.button_FirmwareFile5_Click);
            // 
            // label_FirmwareFile5
            // 
            this.label_FirmwareFile5.AutoSize = true;
            this.label_FirmwareFile5.Location = new Point(15, 128);
            this.label_FirmwareFile5.Name = "label_FirmwareFile5";
            this.label_FirmwareFile5.Size = new Size(74, 13);
            this.label_FirmwareFile5.TabIndex = 15;
            this.label_FirmwareFile5.Text = "Firmware file 5";
            // 
            // textBox_FirmwareFile5
            // 
            this.textBox_FirmwareFile5.Location = new Point(291, 125);
            this.textBox_FirmwareFile5.Name = "textBox_FirmwareFile5";
            this.textBox_FirmwareFile5.ReadOnly = true;
            this.textBox_FirmwareFile5.Size = new Size(276, 20);
            this.textBox_FirmwareFile5.TabIndex = 16;
            // 
            // button_FirmwareFile1
            // 
            this.button_FirmwareFile1.Location = new Point(573, 21);
            this.button_FirmwareFile1.Name = "button_FirmwareFile1";
            this.button_FirmwareFile1.Size = new Size(80, 23);
            this.button_FirmwareFile1.TabIndex = 14;
            this.button_FirmwareFile1.Text = "Browse";
            this.button_FirmwareFile1.UseVisualStyleBackColor = true;
            this.button_FirmwareFile1.Click += new EventHandler(this.button_FirmwareFile1_Click);
            // 
            // label_FirmwareFile1
            // 
            this.label_FirmwareFile1.AutoSize = true;
            this.label_FirmwareFile1.Location = new Point(15, 24);
            this.label_FirmwareFile1.Name = "label_FirmwareFile1";
            this.label_FirmwareFile1.Size = new Size(74, 13);
            this.label_FirmwareFile1.TabIndex = 12;
            this.label_FirmwareFile1.Text = "Firmware file 1";
            // 
            // textBox_FirmwareFile1
            // 
            this.textBox_FirmwareFile1.Location = new Point(291, 21);
            this.textBox_FirmwareFile1.Name = "textBox_FirmwareFile1";
            this.textBox_FirmwareFile1.ReadOnly = true;
            this.textBox_FirmwareFile1.Size = new Size(276, 20);
            this.textBox_FirmwareFile1.TabIndex = 13;
            // 
            // button_FirmwareFile3
            // 
            this.button_FirmwareFile3.Location = new Point(573, 73);
            this.button_FirmwareFile3.Name = "button_FirmwareFile3";
            this.button_FirmwareFile3.Size = new Size(80, 23);
            this.button_FirmwareFile3.TabIndex = 11;
            this.button_FirmwareFile3.Text = "Browse";
            this.button_FirmwareFile3.UseVisualStyleBackColor = true;
            this.button_FirmwareFile3.Click += new EventHandler(this.button_FirmwareFile3_Click);
            // 
            // label_FirmwareFile3
            // 
            this.label_FirmwareFile3.AutoSize = true;
            this.label_FirmwareFile3.Location = new Point(15, 76);
            this.label_FirmwareFile3.Name = "label_FirmwareFile3";
            this.label_FirmwareFile3.Size = new Size(74, 13);
            this.label_FirmwareFile3.TabIndex = 9;
            this.label_FirmwareFile3.Text = "Firmware file 3";
            // 
            // textBox_FirmwareFile3
            // 
            this.textBox_FirmwareFile3.Location = new Point(291, 73);
            this.textBox_FirmwareFile3.Name = "textBox_FirmwareFile3";
            this.textBox_FirmwareFile3.ReadOnly = true;
            this.textBox_FirmwareFile3.Size = new Size(276, 20);
            this.textBox_FirmwareFile3.TabIndex = 10;
            // 
            // button_FirmwareFile2
            // 
            this.button_FirmwareFile2.Location = new Point(573, 47);
            this.button_FirmwareFile2.Name = "button_FirmwareFile2";
            this.button_FirmwareFile2.Size = new Size(80, 23);
            this.button_FirmwareFile2.TabIndex = 8;
            this.button_FirmwareFile2.Text = "Browse";
            this.button_FirmwareFile2.UseVisualStyleBackColor = true;
            this.button_FirmwareFile2.Click += new EventHandler(this.button_FirmwareFile2_Click);
            // 
            // label_FirmwareFile2
            // 
            this.label_FirmwareFile2.AutoSize = true;
            this.label_FirmwareFile2.Location = new Point(15, 50);
            this.label_FirmwareFile2.Name = "label_FirmwareFile2";
            this.label_FirmwareFile2.Size = new Size(74, 13);
            this.label_FirmwareFile2.TabIndex = 6;
            this.label_FirmwareFile2.Text = "Firmware file 2";
            // 
            // textBox_FirmwareFile2
            // 
            this.textBox_FirmwareFile2.Location = new Point(291, 47);
            this.textBox_FirmwareFile2.Name = "textBox_FirmwareFile2";
            this.textBox_FirmwareFile2.ReadOnly = true;
            this.textBox_FirmwareFile2.Size = new Size(276, 20);
            this.textBox_FirmwareFile2.TabIndex = 7;
            // 
            // comboBox_CreateProduct
            // 
            this.comboBox_CreateProduct.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_CreateProduct.FormattingEnabled = true;
            this.comboBox_CreateProduct.Location = new Point(194, 18);
            this.comboBox_CreateProduct.Name = "comboBox_CreateProduct";
            this.comboBox_CreateProduct.Size = new Size(390, 21);
            this.comboBox_CreateProduct.TabIndex = 30;
            this.comboBox_CreateProduct.SelectionChangeCommitted += new EventHandler(this.comboBox_CreateProduct_SelectionChangeCommitted);
            // 
            // label_CreateProduct
            // 
            this.label_CreateProduct.AutoSize = true;
            this.label_CreateProduct.Location = new Point(14, 21);
            this.label_CreateProduct.Name = "label_CreateProduct";
            this.label_CreateProduct.Size = new Size(44, 13);
            this.label_CreateProduct.TabIndex = 29;
            this.label_CreateProduct.Text = "Product";
            // 
            // label_CreateVersionMajor
            // 
            this.label_CreateVersionMajor.AutoSize = true;
            this.label_CreateVersionMajor.Location = new Point(14, 72);
            this.label_CreateVersionMajor.Name = "label_CreateVersionMajor";
            this.label_CreateVersionMajor.Size = new Size(70, 13);
            this.label_CreateVersionMajor.TabIndex = 25;
            this.label_CreateVersionMajor.Text = "Version major";
            // 
            // button_OutputDirectoryBrowse
            // 
            this.button_OutputDirectoryBrowse.Location = new Point(590, 117);
            this.button_OutputDirectoryBrowse.Name = "button_OutputDirectoryBrowse";
            this.button_OutputDirectoryBrowse.Size = new Size(77, 23);
            this.button_OutputDirectoryBrowse.TabIndex = 22;
            this.button_OutputDirectoryBrowse.Text = "Browse";
            this.button_OutputDirectoryBrowse.UseVisualStyleBackColor = true;
            this.button_OutputDirectoryBrowse.Click += new EventHandler(this.button_CreateOutputFileBrowse_Click);
            // 
            // textBox_CreateVersionMajor
            // 
            this.textBox_CreateVersionMajor.Location = new Point(194, 69);
            this.textBox_CreateVersionMajor.Name = "textBox_CreateVersionMajor";
            this.textBox_CreateVersionMajor.Size = new Size(390, 20);
            this.textBox_CreateVersionMajor.TabIndex = 26;
            this.textBox_CreateVersionMajor.TextChanged += new EventHandler(this.textBox_CreateVersionMajor_TextChanged);
            // 
            // textBox_OutputDirectory
            // 
            this.textBox_OutputDirectory.Location = new Point(194, 119);
            this.textBox_OutputDirectory.Name = "textBox_OutputDirectory";
            this.textBox_OutputDirectory.ReadOnly = true;
            this.textBox_OutputDirectory.Size = new Size(390, 20);
            this.textBox_OutputDirectory.TabIndex = 21;
            // 
            // textBox_CreateComment
            // 
            this.textBox_CreateComment.Location = new Point(194, 44);
            this.textBox_CreateComment.Name = "textBox_CreateComment";
            this.textBox_CreateComment.Size = new Size(390, 20);
            this.textBox_CreateComment.TabIndex = 24;
            this.textBox_CreateComment.TextChanged += new EventHandler(this.textBox_CreateComment_TextChanged);
            // 
            // textBox_CreateVersionMinor
            // 
            this.textBox_CreateVersionMinor.Location = new Point(194, 94);
            this.textBox_CreateVersionMinor.Name = "textBox_CreateVersionMinor";
            this.textBox_CreateVersionMinor.Size = new Size(390, 20);
            this.textBox_CreateVersionMinor.TabIndex = 28;
            this.textBox_CreateVersionMinor.TextChanged += new EventHandler(this.textBox_CreateVersionMinor_TextChanged);
            // 
            // label_OutputDirectory
            // 
            this.label_OutputDirectory.AutoSize = true;
            this.label_OutputDirectory.Location = new Point(14, 122);
            this.label_OutputDirectory.Name = "label_OutputDirectory";
            this.label_OutputDirectory.Size = new Size(82, 13);
            this.label_OutputDirectory.TabIndex = 20;
            this.label_OutputDirectory.Text = "Output directory";
            // 
            // label_CreateVersionMinor
            // 
            this.label_CreateVersionMinor.AutoSize = true;
            this.label_CreateVersionMinor.Location = new Point(14, 97);
            this.label_CreateVersionMinor.Name = "label_CreateVersionMinor";
            this.label_CreateVersionMinor.Size = new Size(70, 13);
            this.label_CreateVersionMinor.TabIndex = 27;
            this.label_CreateVersionMinor.Text = "Version minor";
            // 
            // label_CreateComment
            // 
            this.label_CreateComment.AutoSize = true;
            this.label_CreateComment.Location = new Point(14, 47);
            this.label_CreateComment.Name = "label_CreateComment";
            this.label_CreateComment.Size = new Size(51, 13);
            this.label_CreateComment.TabIndex = 23;
            this.label_CreateComment.Text = "Comment";
            // 
            // button_CreateUpdateFile
            // 
            this.button_CreateUpdateFile.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.button_CreateUpdateFile.Location = new Point(17, 333);
            this.button_CreateUpdateFile.Name = "button_CreateUpdateFile";
            this.button_CreateUpdateFile.Size = new Size(659, 23);
            this.button_CreateUpdateFile.TabIndex = 31;
            this.button_CreateUpdateFile.Text = "Create update file";
            this.button_CreateUpdateFile.UseVisualStyleBackColor = true;
            this.button_CreateUpdateFile.Click += new EventHandler(this.button_CreateUpdateFile_Click);
            // 
            // button_FirmwareFile6
            // 
            this.button_FirmwareFile6.Location = new Point(573, 151);
            this.button_FirmwareFile6.Name = "button_FirmwareFile6";
            this.button_FirmwareFile6.Size = new Size(80, 23);
            this.button_FirmwareFile6.TabIndex = 23;
            this.button_FirmwareFile6.Text = "Browse";
            this.button_FirmwareFile6.UseVisualStyleBackColor = true;
            this.button_FirmwareFile6.Click += new EventHandler(this.button_FirmwareFile6_Click);
            // 
            // label_FirmwareFile6
            // 
            this.label_FirmwareFile6.AutoSize = true;
            this.label_FirmwareFile6.Location = new Point(15, 154);
            this.label_FirmwareFile6.Name = "label_FirmwareFile6";
            this.label_FirmwareFile6.Size = new Size(74, 13);
            this.label_FirmwareFile6.TabIndex = 21;
            this.label_FirmwareFile6.Text = "Firmware file 6";
            // 
            // textBox_FirmwareFile6
            // 
            this.textBox_FirmwareFile6.Location = new Point(291, 151);
            this.textBox_FirmwareFile6.Name = "textBox_FirmwareFile6";
            this.textBox_FirmwareFile6.ReadOnly = true;
            this.textBox_FirmwareFile6.Size = new Size(276, 20);
            this.textBox_FirmwareFile6.TabIndex = 22;
            // 
            // AboutPage_FirmwareCreate
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.groupBox_Firmware);
            this.Controls.Add(this.comboBox_CreateProduct);
            this.Controls.Add(this.label_CreateProduct);
            this.Controls.Add(this.label_CreateVersionMajor);
            this.Controls.Add(this.button_OutputDirectoryBrowse);
            this.Controls.Add(this.textBox_CreateVersionMajor);
            this.Controls.Add(this.textBox_OutputDirectory);
            this.Controls.Add(this.textBox_CreateComment);
            this.Controls.Add(this.textBox_CreateVersionMinor);
            this.Controls.Add(this.label_OutputDirectory);
            this.Controls.Add(this.label_CreateVersionMinor);
            this.Controls.Add(this.label_CreateComment);
            this.Controls.Add(this.button_CreateUpdateFile);
            this.Name = "AboutPage_FirmwareCreate";
            this.Size = new Size(690, 373);
            this.Load += new EventHandler(this.AboutPage_FirmwareCreate_Load);
            this.groupBox_Firmware.ResumeLayout(false);
            this.groupBox_Firmware.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Component Designer generated code
    }
}
