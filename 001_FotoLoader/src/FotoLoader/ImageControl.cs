/*
 * A WinForms user control that shows one record's text fields (Targa, Telaio, a stock-type combo)
 * next to a panel of fifteen PictureBox slots. Slots are filled from a multi-select file dialog or
 * by dropping files, swapped by dragging one slot onto another, cleared from a context menu and
 * zoomed by double-click. Each slot keeps its image's file path in Tag, which the FOTO1 to FOTO15
 * getters return; the setters load through caricaimm. A swap relies on FOTO_MouseDown setting
 * _leavePicture and allowDropping before FOTO_DragDrop runs on the target slot. Leaving the panel
 * or the control clears allowDropping.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace FotoLoader {
    public class ImageControl : UserControl {
        /// <summary>
        /// Holds the context menu and tooltip created in InitializeComponent, and Dispose releases
        /// them.
        /// </summary>
        IContainer components = null;
        /// <summary>
        /// Inside this class the name EventHandler refers to this nested delegate, so the four
        /// events use it; designer wiring writes System.EventHandler in full to reach the framework
        /// type.
        /// </summary>
        public delegate void EventHandler(object sender, EventArgs e);
        /// <summary>
        /// Raised by Box_DoubleClick with the clicked slot as sender.
        /// </summary>
        public event EventHandler onZoom;
        public event EventHandler onSelect;
        public event EventHandler onDeSelect;
        public string dragOrigin = "";
        /// <summary>
        /// True only from a left-button single press on a filled slot until the drop or a leave
        /// event; it gates the bitmap swap branch of FOTO_DragDrop.
        /// </summary>
        protected bool allowDropping = false;
        /// <summary>
        /// Slot last pressed with a non-left button or double-clicked; it is the target of the
        /// Elimina menu item.
        /// </summary>
        PictureBox _selectPicture = new PictureBox();
        /// <summary>
        /// Source slot of the current drag; FOTO_DragDrop sets it to null after every drop.
        /// </summary>
        public PictureBox _leavePicture = new PictureBox();
        private Label lblObject;
        /// <summary>
        /// Raised from FOTO_MouseDown before the drag starts.
        /// </summary>
        public event EventHandler onBeginDrag;

        /// <summary>
        /// Values match the combo item order added in InitializeComponent: Usato is index 0, Nuovo
        /// is index 1.
        /// </summary>
        private enum TipoStock {
            Usato, Nuovo
        }

        public ImageControl() {
            InitializeComponent();
            this.AllowDrop = true;
            picture1.AllowDrop = true;
            picture2.AllowDrop = true;
            picture3.AllowDrop = true;
            picture4.AllowDrop = true;
            picture5.AllowDrop = true;
            picture6.AllowDrop = true;
            picture7.AllowDrop = true;
            picture8.AllowDrop = true;
            picture9.AllowDrop = true;
            picture10.AllowDrop = true;
            picture11.AllowDrop = true;
            picture12.AllowDrop = true;
            picture13.AllowDrop = true;
            picture14.AllowDrop = true;
            picture15.AllowDrop = true;
        }

        /// <summary>
        /// Any value other than "nuovo", in any letter case, selects Usato. Because SelectedIndex
        /// is set after Text, setting "NUOVO" makes the getter return the item text "Nuovo".
        /// </summary>
        public string Tipo_Stock {
            get { return cbTipoStock.Text; }
            set { cbTipoStock.Text = value; cbTipoStock.SelectedIndex = (value.ToLower().Equals("nuovo"))? (int)TipoStock.Nuovo : (int)TipoStock.Usato; }
        }

        /// <summary>
        /// Text of the label in the text panel, which the designer sets to "name".
        /// </summary>
        public string Display {
            get { return this.lblObject.Text; }
            set { this.lblObject.Text = value; }
        }

        public string Targa {
            get { return this.targa.Text; }
            set { this.targa.Text = value; }
        }
        public string Telaio {
            get { return this.telaio.Text; }
            set { this.telaio.Text = value; }
        }
        public bool Selected {
            // Selection is stored only as this control's BackColor. It is separate from the
            // panelTEXT toggle and from the slot color checked by caricaimm.
            get { return (this.BackColor == Color.Blue); }
            set { if (value) this.BackColor = Color.Blue; else this.BackColor = SystemColors.ControlLight; }
        }
        /// <summary>
        /// Each slot's Tag starts as a single space from the designer and becomes "" after Elimina.
        /// A setter leaves the slot unchanged when it already has an image, unless its BackColor is
        /// Blue.
        /// </summary>
        public string FOTO1 {
            get { return picture1.Tag.ToString(); }
            set { caricaimm(value, picture1); }
        }
        public String FOTO4 {
            get { return picture4.Tag.ToString(); }
            set { caricaimm(value, picture4); }
        }
        public String FOTO3 {
            get { return picture3.Tag.ToString(); }
            set {caricaimm(value,picture3); }

        }
        public String FOTO2 {
            get { return picture2.Tag.ToString(); }
            set { caricaimm(value, picture2); }

        }
        public String FOTO5 {
            get { return picture5.Tag.ToString(); }
            set { caricaimm(value, picture5); }

        }
        public String FOTO7 {
            get { return picture7.Tag.ToString(); }
            set { caricaimm(value, picture7); }

        }
        public String FOTO6 {
            get { return picture6.Tag.ToString(); }
            set { caricaimm(value, picture6); }

        }
        public String FOTO8 {
            get { return picture8.Tag.ToString(); }
            set { caricaimm(value, picture8); }

        }
        public String FOTO9 {
            get { return picture9.Tag.ToString(); }
            set { caricaimm(value, picture9); }
        }
        public String FOTO10 {
            get { return picture10.Tag.ToString(); }
            set { caricaimm(value, picture10); }

        }
        public String FOTO11 {
            get { return picture11.Tag.ToString(); }
            set { caricaimm(value, picture11); }

        }
        public String FOTO12 {
            get { return picture12.Tag.ToString(); }
            set { caricaimm(value, picture12); }

        }
        public String FOTO13 {
            get { return picture13.Tag.ToString(); }
            set { caricaimm(value, picture13); }

        }
        public String FOTO14 {
            get { return picture14.Tag.ToString(); }
            set { caricaimm(value, picture14); }

        }
        public String FOTO15 {
            get { return picture15.Tag.ToString(); }
            set { caricaimm(value, picture15); }

        }

        /// <summary>
        /// Internal drags pass the slot's Image, so they are accepted through the Bitmap format,
        /// and files from outside come through FileDrop.
        /// </summary>
        private void FOTO_DragEnter(object sender, DragEventArgs e) {
            if (e.Data.GetDataPresent(DataFormats.FileDrop) || e.Data.GetDataPresent(DataFormats.Bitmap)) {
                e.Effect = DragDropEffects.Copy;
            } else
                e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// A drop of several files fills free slots in panel order, while a single file goes only
        /// to the slot it landed on. A bitmap drop while a swap is armed exchanges images and paths
        /// between the two slots.
        /// </summary>
        private void FOTO_DragDrop(object sender, DragEventArgs e) {
            if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
                string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
                if (files.Length > 1)
                    caricaimm(files);
                else
                    caricaimm(files[0], (PictureBox)sender);
            }

            if (e.Data.GetDataPresent(DataFormats.Bitmap) && allowDropping) {
                // The source path is saved first because the source's Tag is overwritten before
                // the target takes it.
                Object fileOrigine = _leavePicture.Tag;
                if (_leavePicture.Image == null) { allowDropping = false; return; }
                // Example: dragging slot A (a.jpg) onto slot B (b.jpg) leaves A showing b.jpg and
                // B showing a.jpg, with the tooltips and Tags swapped to match.
                _leavePicture.Image = ((PictureBox)sender).Image;
                fotoTip.SetToolTip(_leavePicture, System.IO.Path.GetFileName(((PictureBox)sender).Tag.ToString()));
                _leavePicture.Tag = ((PictureBox)sender).Tag;
                _leavePicture.Refresh();
                ((PictureBox)sender).Image = (Image)e.Data.GetData(DataFormats.Bitmap);
                ((PictureBox)sender).Tag = fileOrigine;
                fotoTip.SetToolTip(((PictureBox)sender), System.IO.Path.GetFileName(fileOrigine.ToString()));
                ((PictureBox)sender).Refresh();

            }
            this.Cursor = Cursors.Default;
            e.Effect = DragDropEffects.None; if (e.Data != null) e.Data.SetData(DataFormats.Text, true, "");
            // Resetting here means a later bitmap drop does nothing until a new press arms another
            // swap.
            _leavePicture = null;
            allowDropping = false;
        }

        /// <summary>
        /// A left double press on a filled slot zooms it, and a left single press arms a swap. The
        /// other mouse buttons only record the slot for the context menu.
        /// </summary>
        private void FOTO_MouseDown(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Left) {
                if (((PictureBox)sender).Image != null) {
                    if (e.Clicks > 1) {
                        Box_DoubleClick(sender, e);
                    } else {
                        allowDropping = true;
                        onBeginDrag.Invoke(sender, new EventArgs());
                        // The source must be recorded before DoDragDrop, because the target's
                        // DragDrop runs while that call is in progress. The panel's Tag receives
                        // the name of the slot's grandparent, which is this control.
                        _leavePicture = (PictureBox)sender;
                        (_leavePicture.Parent).Tag = ((PictureBox)sender).Parent.Parent.Name;
                        ((PictureBox)sender).DoDragDrop(((PictureBox)sender).Image, DragDropEffects.All);
                    }
                } else allowDropping = false;

            } else {
                _selectPicture = (PictureBox)sender;
            }
        }

        /// <summary>
        /// Each existing file goes into the first slot in panelFOTO.Controls order, picture1
        /// through picture15, that is empty or Blue. Example: if slots 1 and 2 are full, three
        /// files land in slots 3, 4 and 5. Files beyond the free slots and paths that do not exist
        /// are passed over.
        /// </summary>
        private void caricaimm(string[] files) {
            PictureBox mypicture;
            foreach (string file in files) {
                if (File.Exists(file)) {
                    foreach (Object c in panelFOTO.Controls) {
                        // Matching on the full type name counts only exact PictureBox instances,
                        // not subclasses.
                        if (c.GetType().ToString() == "System.Windows.Forms.PictureBox") {
                            mypicture = (PictureBox)c;
                            if (mypicture.Image == null || mypicture.BackColor == Color.Blue) {

                                // A file that is not an image is skipped.
                                try { mypicture.Load(file); } catch (Exception) { break; }
                                mypicture.Tag = file;

                                // Resetting BackColor means a Blue slot accepts one load and is
                                // then treated as occupied.
                                mypicture.BorderStyle = BorderStyle.FixedSingle; mypicture.BackColor = SystemColors.ControlLight;
                                fotoTip.SetToolTip(mypicture, System.IO.Path.GetFileName(file));
                                panelFOTO.Refresh();
                                break;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Single-slot form with the same guard; a missing file, an occupied slot or a failed load
        /// leaves the slot as it was.
        /// </summary>
        private void caricaimm(string file, PictureBox box) {

            if (File.Exists(file)) {
                if (box.Image == null || box.BackColor == Color.Blue) {

                    try { box.Load(file); } catch (Exception) { return; }
                    box.Tag = file;

                    box.BorderStyle = BorderStyle.FixedSingle; box.BackColor = SystemColors.ControlLight;
                    fotoTip.SetToolTip(box, System.IO.Path.GetFileName(file));
                    panelFOTO.Refresh();

                }
            }
        }

        #region component
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // These are the Windows Form Designer generated methods.

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.panelTEXT = new System.Windows.Forms.Panel();
            this.cbTipoStock = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.telaio = new System.Windows.Forms.TextBox();
            this.targa = new System.Windows.Forms.TextBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.eliminaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFile = new System.Windows.Forms.OpenFileDialog();
            this.fotoTip = new System.Windows.Forms.ToolTip(this.components);
            this.picture15 = new System.Windows.Forms.PictureBox();
            this.picture14 = new System.Windows.Forms.PictureBox();
            this.picture13 = new System.Windows.Forms.PictureBox();
            this.picture12 = new System.Windows.Forms.PictureBox();
            this.picture11 = new System.Windows.Forms.PictureBox();
            this.picture10 = new System.Windows.Forms.PictureBox();
            this.picture9 = new System.Windows.Forms.PictureBox();
            this.picture8 = new System.Windows.Forms.PictureBox();
            this.picture7 = new System.Windows.Forms.PictureBox();
            this.picture6 = new System.Windows.Forms.PictureBox();
            this.picture5 = new System.Windows.Forms.PictureBox();
            this.picture4 = new System.Windows.Forms.PictureBox();
            this.picture3 = new System.Windows.Forms.PictureBox();
            this.picture2 = new System.Windows.Forms.PictureBox();
            this.picture1 = new System.Windows.Forms.PictureBox();
            this.panelFOTO = new System.Windows.Forms.Panel();
            this.lblObject = new System.Windows.Forms.Label();
            this.panelTEXT.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picture15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture1)).BeginInit();
            this.panelFOTO.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTEXT
            // 
            this.panelTEXT.BackColor = System.Drawing.Color.NavajoWhite;
            this.panelTEXT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelTEXT.Controls.Add(this.lblObject);
            this.panelTEXT.Controls.Add(this.cbTipoStock);
            this.panelTEXT.Controls.Add(this.button1);
            this.panelTEXT.Controls.Add(this.label2);
            this.panelTEXT.Controls.Add(this.label1);
            this.panelTEXT.Controls.Add(this.telaio);
            this.panelTEXT.Controls.Add(this.targa);
            this.panelTEXT.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelTEXT.Location = new System.Drawing.Point(0, 0);
            this.panelTEXT.Name = "panelTEXT";
            this.panelTEXT.Size = new System.Drawing.Size(200, 200);
            this.panelTEXT.TabIndex = 0;
            this.panelTEXT.Click += new System.EventHandler(this.panelTEXT_Click);
            // 
            // cbTipoStock
            // 
            this.cbTipoStock.FormattingEnabled = true;
            this.cbTipoStock.Items.AddRange(new object[] {
            "Usato",
            "Nuovo"});
            this.cbTipoStock.Location = new System.Drawing.Point(11, 115);
            this.cbTipoStock.Name = "cbTipoStock";
            this.cbTipoStock.Size = new System.Drawing.Size(95, 21);
            this.cbTipoStock.TabIndex = 5;
            // 
            // button1
            // 
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(11, 164);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(59, 23);
            this.button1.TabIndex = 4;
            this.button1.Text = "Sfoglia...";
            this.button1.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 63);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(36, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Telaio";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Targa";
            // 
            // telaio
            // 
            this.telaio.Location = new System.Drawing.Point(11, 78);
            this.telaio.Name = "telaio";
            this.telaio.Size = new System.Drawing.Size(177, 20);
            this.telaio.TabIndex = 1;
            this.telaio.WordWrap = false;
            // 
            // targa
            // 
            this.targa.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.targa.Location = new System.Drawing.Point(11, 27);
            this.targa.Name = "targa";
            this.targa.Size = new System.Drawing.Size(95, 21);
            this.targa.TabIndex = 0;
            this.targa.WordWrap = false;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.eliminaToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(118, 26);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // eliminaToolStripMenuItem
            // 
            this.eliminaToolStripMenuItem.Name = "eliminaToolStripMenuItem";
            this.eliminaToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.eliminaToolStripMenuItem.Text = "Elimina";
            this.eliminaToolStripMenuItem.Click += new System.EventHandler(this.eliminaToolStripMenuItem_Click);
            // 
            // openFile
            // 
            this.openFile.FileName = "openFileDialog1";
            // 
            // picture15
            // 
            this.picture15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picture15.ContextMenuStrip = this.contextMenuStrip1;
            this.picture15.Location = new System.Drawing.Point(349, 131);
            this.picture15.Name = "picture15";
            this.picture15.Padding = new System.Windows.Forms.Padding(2);
            this.picture15.Size = new System.Drawing.Size(80, 60);
            this.picture15.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picture15.TabIndex = 0;
            this.picture15.TabStop = false;
            this.picture15.Tag = " ";
            this.picture15.DragDrop += new System.Windows.Forms.DragEventHandler(this.FOTO_DragDrop);
            this.picture15.DragEnter += new System.Windows.Forms.DragEventHandler(this.FOTO_DragEnter);
            this.picture15.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.picture1_QueryContinueDrag);
            this.picture15.DoubleClick += new System.EventHandler(this.Box_DoubleClick);
            this.picture15.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FOTO_MouseDown);
            // 
            // picture14
            // 
            this.picture14.BackColor = System.Drawing.SystemColors.ControlLight;
            this.picture14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picture14.ContextMenuStrip = this.contextMenuStrip1;
            this.picture14.Location = new System.Drawing.Point(263, 131);
            this.picture14.Name = "picture14";
            this.picture14.Padding = new System.Windows.Forms.Padding(2);
            this.picture14.Size = new System.Drawing.Size(80, 60);
            this.picture14.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picture14.TabIndex = 1;
            this.picture14.TabStop = false;
            this.picture14.Tag = " ";
            this.picture14.DragDrop += new System.Windows.Forms.DragEventHandler(this.FOTO_DragDrop);
            this.picture14.DragEnter += new System.Windows.Forms.DragEventHandler(this.FOTO_DragEnter);
            this.picture14.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.picture1_QueryContinueDrag);
            this.picture14.DoubleClick += new System.EventHandler(this.Box_DoubleClick);
            this.picture14.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FOTO_MouseDown);
            // 
            // picture13
            // 
            this.picture13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picture13.ContextMenuStrip = this.contextMenuStrip1;
            this.picture13.Location = new System.Drawing.Point(177, 131);
            this.picture13.Name = "picture13";
            this.picture13.Padding = new System.Windows.Forms.Padding(2);
            this.picture13.Size = new System.Drawing.Size(80, 60);
            this.picture13.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picture13.TabIndex = 2;
            this.picture13.TabStop = false;
            this.picture13.Tag = " ";
            this.picture13.DragDrop += new System.Windows.Forms.DragEventHandler(this.FOTO_DragDrop);
            this.picture13.DragEnter += new System.Windows.Forms.DragEventHandler(this.FOTO_DragEnter);
            this.picture13.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.picture1_QueryContinueDrag);
            this.picture13.DoubleClick += new System.EventHandler(this.Box_DoubleClick);
            this.picture13.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FOTO_MouseDown);
            // 
            // picture12
            // 
            this.picture12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picture12.ContextMenuStrip = this.contextMenuStrip1;
            this.picture12.Location = new System.Drawing.Point(91, 131);
            this.picture12.Name = "picture12";
            this.picture12.Padding = new System.Windows.Forms.Padding(2);
            this.picture12.Size = new System.Drawing.Size(80, 60);
            this.picture12.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picture12.TabIndex = 3;
            this.picture12.TabStop = false;
            this.picture12.Tag = " ";
            this.picture12.DragDrop += new System.Windows.Forms.DragEventHandler(this.FOTO_DragDrop);
            this.picture12.DragEnter += new System.Windows.Forms.DragEventHandler(this.FOTO_DragEnter);
            this.picture12.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.picture1_QueryContinueDrag);
            this.picture12.DoubleClick += new System.EventHandler(this.Box_DoubleClick);
            this.picture12.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FOTO_MouseDown);
            // 
            // picture11
            // 
            this.picture11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picture11.ContextMenuStrip = this.contextMenuStrip1;
            this.picture11.Location = new System.Drawing.Point(5, 131);
            this.picture11.Name = "picture11";
            this.picture11.Padding = new System.Windows.Forms.Padding(2);
            this.picture11.Size = new System.Drawing.Size(80, 60);
            this.picture11.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picture11.TabIndex = 4;
            this.picture11.TabStop = false;
            this.picture11.Tag = " ";
            this.picture11.DragDrop += new System.Windows.Forms.DragEventHandler(this.FOTO_DragDrop);
            this.picture11.DragEnter += new System.Windows.Forms.DragEventHandler(this.FOTO_DragEnter);
            this.picture11.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.picture1_QueryContinueDrag);
            this.picture11.DoubleClick += new System.EventHandler(this.Box_DoubleClick);
            this.picture11.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FOTO_MouseDown);
            // 
            // picture10
            // 
            this.picture10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picture10.ContextMenuStrip = this.contextMenuStrip1;
            this.picture10.Location = new System.Drawing.Point(349, 69);
            this.picture10.Name = "picture10";
            this.picture10.Padding = new System.Windows.Forms.Padding(2);
            this.picture10.Size = new System.Drawing.Size(80, 60);
            this.picture10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picture10.TabIndex = 5;
            this.picture10.TabStop = false;
            this.picture10.Tag = " ";
            this.picture10.DragDrop += new System.Windows.Forms.DragEventHandler(this.FOTO_DragDrop);
            this.picture10.DragEnter += new System.Windows.Forms.DragEventHandler(this.FOTO_DragEnter);
            this.picture10.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.picture1_QueryContinueDrag);
            this.picture10.DoubleClick += new System.EventHandler(this.Box_DoubleClick);
            this.picture10.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FOTO_MouseDown);
            // 
            // picture9
            // 
            this.picture9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picture9.ContextMenuStrip = this.contextMenuStrip1;
            this.picture9.Location = new System.Drawing.Point(263, 69);
            this.picture9.Name = "picture9";
            this.picture9.Padding = new System.Windows.Forms.Padding(2);
            this.picture9.Size = new System.Drawing.Size(80, 60);
            this.picture9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picture9.TabIndex = 6;
            this.picture9.TabStop = false;
            this.picture9.Tag = " ";
            this.picture9.DragDrop += new System.Windows.Forms.DragEventHandler(this.FOTO_DragDrop);
            this.picture9.DragEnter += new System.Windows.Forms.DragEventHandler(this.FOTO_DragEnter);
            this.picture9.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.picture1_QueryContinueDrag);
            this.picture9.DoubleClick += new System.EventHandler(this.Box_DoubleClick);
            this.picture9.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FOTO_MouseDown);
            // 
            // picture8
            // 
            this.picture8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picture8.ContextMenuStrip = this.contextMenuStrip1;
            this.picture8.Location = new System.Drawing.Point(177, 69);
            this.picture8.Name = "picture8";
            this.picture8.Padding = new System.Windows.Forms.Padding(2);
            this.picture8.Size = new System.Drawing.Size(80, 60);
            this.picture8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picture8.TabIndex = 7;
            this.picture8.TabStop = false;
            this.picture8.Tag = " ";
            this.picture8.DragDrop += new System.Windows.Forms.DragEventHandler(this.FOTO_DragDrop);
            this.picture8.DragEnter += new System.Windows.Forms.DragEventHandler(this.FOTO_DragEnter);
            this.picture8.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.picture1_QueryContinueDrag);
            this.picture8.DoubleClick += new System.EventHandler(this.Box_DoubleClick);
            this.picture8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FOTO_MouseDown);
            // 
            // picture7
            // 
            this.picture7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picture7.ContextMenuStrip = this.contextMenuStrip1;
            this.picture7.Location = new System.Drawing.Point(91, 69);
            this.picture7.Name = "picture7";
            this.picture7.Padding = new System.Windows.Forms.Padding(2);
            this.picture7.Size = new System.Drawing.Size(80, 60);
            this.picture7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picture7.TabIndex = 8;
            this.picture7.TabStop = false;
            this.picture7.Tag = " ";
            this.picture7.DragDrop += new System.Windows.Forms.DragEventHandler(this.FOTO_DragDrop);
            this.picture7.DragEnter += new System.Windows.Forms.DragEventHandler(this.FOTO_DragEnter);
            this.picture7.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.picture1_QueryContinueDrag);
            this.picture7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FOTO_MouseDown);
            // 
            // picture6
            // 
            this.picture6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picture6.ContextMenuStrip = this.contextMenuStrip1;
            this.picture6.Location = new System.Drawing.Point(5, 69);
            this.picture6.Name = "picture6";
            this.picture6.Padding = new System.Windows.Forms.Padding(2);
            this.picture6.Size = new System.Drawing.Size(80, 60);
            this.picture6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picture6.TabIndex = 9;
            this.picture6.TabStop = false;
            this.picture6.Tag = " ";
            this.picture6.DragDrop += new System.Windows.Forms.DragEventHandler(this.FOTO_DragDrop);
            this.picture6.DragEnter += new System.Windows.Forms.DragEventHandler(this.FOTO_DragEnter);
            this.picture6.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.picture1_QueryContinueDrag);
            this.picture6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FOTO_MouseDown);
            // 
            // picture5
            // 
            this.picture5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picture5.ContextMenuStrip = this.contextMenuStrip1;
            this.picture5.Location = new System.Drawing.Point(349, 7);
            this.picture5.Name = "picture5";
            this.picture5.Padding = new System.Windows.Forms.Padding(2);
            this.picture5.Size = new System.Drawing.Size(80, 60);
            this.picture5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picture5.TabIndex = 10;
            this.picture5.TabStop = false;
            this.picture5.Tag = " ";
            this.picture5.DragDrop += new System.Windows.Forms.DragEventHandler(this.FOTO_DragDrop);
            this.picture5.DragEnter += new System.Windows.Forms.DragEventHandler(this.FOTO_DragEnter);
            this.picture5.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.picture1_QueryContinueDrag);
            this.picture5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FOTO_MouseDown);
            // 
            // picture4
            // 
            this.picture4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picture4.ContextMenuStrip = this.contextMenuStrip1;
            this.picture4.Location = new System.Drawing.Point(263, 7);
            this.picture4.Name = "picture4";
            this.picture4.Padding = new System.Windows.Forms.Padding(2);
            this.picture4.Size = new System.Drawing.Size(80, 60);
            this.picture4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picture4.TabIndex = 11;
            this.picture4.TabStop = false;
            this.picture4.Tag = " ";
            this.picture4.DragDrop += new System.Windows.Forms.DragEventHandler(this.FOTO_DragDrop);
            this.picture4.DragEnter += new System.Windows.Forms.DragEventHandler(this.FOTO_DragEnter);
            this.picture4.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.picture1_QueryContinueDrag);
            this.picture4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FOTO_MouseDown);
            // 
            // picture3
            // 
            this.picture3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picture3.ContextMenuStrip = this.contextMenuStrip1;
            this.picture3.Location = new System.Drawing.Point(177, 7);
            this.picture3.Name = "picture3";
            this.picture3.Padding = new System.Windows.Forms.Padding(2);
            this.picture3.Size = new System.Drawing.Size(80, 60);
            this.picture3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picture3.TabIndex = 12;
            this.picture3.TabStop = false;
            this.picture3.Tag = " ";
            this.picture3.DragDrop += new System.Windows.Forms.DragEventHandler(this.FOTO_DragDrop);
            this.picture3.DragEnter += new System.Windows.Forms.DragEventHandler(this.FOTO_DragEnter);
            this.picture3.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.picture1_QueryContinueDrag);
            this.picture3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FOTO_MouseDown);
            // 
            // picture2
            // 
            this.picture2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picture2.ContextMenuStrip = this.contextMenuStrip1;
            this.picture2.Location = new System.Drawing.Point(91, 7);
            this.picture2.Name = "picture2";
            this.picture2.Padding = new System.Windows.Forms.Padding(2);
            this.picture2.Size = new System.Drawing.Size(80, 60);
            this.picture2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picture2.TabIndex = 13;
            this.picture2.TabStop = false;
            this.picture2.Tag = " ";
            this.picture2.DragDrop += new System.Windows.Forms.DragEventHandler(this.FOTO_DragDrop);
            this.picture2.DragEnter += new System.Windows.Forms.DragEventHandler(this.FOTO_DragEnter);
            this.picture2.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.picture1_QueryContinueDrag);
            this.picture2.DoubleClick += new System.EventHandler(this.Box_DoubleClick);
            this.picture2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FOTO_MouseDown);
            // 
            // picture1
            // 
            this.picture1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picture1.ContextMenuStrip = this.contextMenuStrip1;
            this.picture1.Location = new System.Drawing.Point(5, 7);
            this.picture1.Name = "picture1";
            this.picture1.Padding = new System.Windows.Forms.Padding(2);
            this.picture1.Size = new System.Drawing.Size(80, 60);
            this.picture1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picture1.TabIndex = 14;
            this.picture1.TabStop = false;
            this.picture1.Tag = " ";
            this.picture1.DragDrop += new System.Windows.Forms.DragEventHandler(this.FOTO_DragDrop);
            this.picture1.DragEnter += new System.Windows.Forms.DragEventHandler(this.FOTO_DragEnter);
            this.picture1.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.picture1_QueryContinueDrag);
            this.picture1.DoubleClick += new System.EventHandler(this.Box_DoubleClick);
            this.picture1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FOTO_MouseDown);
            // 
            // panelFOTO
            // 
            this.panelFOTO.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panelFOTO.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelFOTO.Controls.Add(this.picture1);
            this.panelFOTO.Controls.Add(this.picture2);
            this.panelFOTO.Controls.Add(this.picture3);
            this.panelFOTO.Controls.Add(this.picture4);
            this.panelFOTO.Controls.Add(this.picture5);
            this.panelFOTO.Controls.Add(this.picture6);
            this.panelFOTO.Controls.Add(this.picture7);
            this.panelFOTO.Controls.Add(this.picture8);
            this.panelFOTO.Controls.Add(this.picture9);
            this.panelFOTO.Controls.Add(this.picture10);
            this.panelFOTO.Controls.Add(this.picture11);
            this.panelFOTO.Controls.Add(this.picture12);
            this.panelFOTO.Controls.Add(this.picture13);
            this.panelFOTO.Controls.Add(this.picture14);
            this.panelFOTO.Controls.Add(this.picture15);
            this.panelFOTO.Location = new System.Drawing.Point(198, 0);
            this.panelFOTO.Name = "panelFOTO";
            this.panelFOTO.Size = new System.Drawing.Size(441, 200);
            this.panelFOTO.TabIndex = 1;
            this.panelFOTO.DragLeave += new System.EventHandler(this.panelFOTO_DragLeave);
            this.panelFOTO.MouseLeave += new System.EventHandler(this.ImageControl_Leave);
            // 
            // lblObject
            // 
            this.lblObject.AutoSize = true;
            this.lblObject.Location = new System.Drawing.Point(160, 4);
            this.lblObject.Name = "lblObject";
            this.lblObject.Size = new System.Drawing.Size(33, 13);
            this.lblObject.TabIndex = 6;
            this.lblObject.Text = "name";
            this.lblObject.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ImageControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelFOTO);
            this.Controls.Add(this.panelTEXT);
            this.Name = "ImageControl";
            this.Size = new System.Drawing.Size(639, 200);
            this.MouseLeave += new System.EventHandler(this.ImageControl_Leave);
            this.panelTEXT.ResumeLayout(false);
            this.panelTEXT.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picture15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture1)).EndInit();
            this.panelFOTO.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #region controls
        System.Windows.Forms.Panel panelTEXT;
        System.Windows.Forms.Label label2;
        System.Windows.Forms.Label label1;
        System.Windows.Forms.TextBox telaio;
        System.Windows.Forms.TextBox targa;
        System.Windows.Forms.Button button1;
        System.Windows.Forms.OpenFileDialog openFile;
        System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        System.Windows.Forms.ToolStripMenuItem eliminaToolStripMenuItem;
        System.Windows.Forms.ToolTip fotoTip;
        System.Windows.Forms.ComboBox cbTipoStock;
        /// <summary>
        /// The designer lays these out as three rows of five 80x60 slots with stretched images,
        /// picture1 to picture5 across the top row.
        /// </summary>
        System.Windows.Forms.PictureBox picture15;
        System.Windows.Forms.PictureBox picture14;
        System.Windows.Forms.PictureBox picture13;
        System.Windows.Forms.PictureBox picture12;
        System.Windows.Forms.PictureBox picture11;
        System.Windows.Forms.PictureBox picture10;
        System.Windows.Forms.PictureBox picture9;
        System.Windows.Forms.PictureBox picture8;
        System.Windows.Forms.PictureBox picture7;
        System.Windows.Forms.PictureBox picture6;
        System.Windows.Forms.PictureBox picture5;
        System.Windows.Forms.PictureBox picture4;
        System.Windows.Forms.PictureBox picture3;
        System.Windows.Forms.PictureBox picture2;
        System.Windows.Forms.PictureBox picture1;
        System.Windows.Forms.Panel panelFOTO;
        #endregion

        #region events
        /// <summary>
        /// The last folder used is stored in the parent's Tag, so sibling controls in the same
        /// parent share it; the dialog falls back to the desktop when that Tag is empty.
        /// </summary>
        private void button1_Click(object sender, EventArgs e) {
            openFile.Filter = "Immagini(*.BMP;*.JPG;*.GIF)|*.BMP;*.JPG;*.GIF|Tutti(*.*)|*.*";
            openFile.FileName = "";
            if (this.Parent.Tag != null && this.Parent.Tag.ToString().Length > 0)
                openFile.InitialDirectory = this.Parent.Tag.ToString();
            else
                openFile.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            openFile.Multiselect = true;
            DialogResult result = openFile.ShowDialog();
            if (result == DialogResult.OK) {
                // The folder is taken from the first chosen file, and all chosen files are passed
                // on together.
                this.Parent.Tag = Path.GetDirectoryName(openFile.FileName);
                string[] files = openFile.FileNames;
                caricaimm(files);
            }
        }

        /// <summary>
        /// Clears only the slot recorded by FOTO_MouseDown or Box_DoubleClick, and its FOTOn getter
        /// then returns "".
        /// </summary>
        private void eliminaToolStripMenuItem_Click(object sender, EventArgs e) {
            if (_selectPicture.Image != null) {
                _selectPicture.Image = null;
                _selectPicture.Tag = "";
                _selectPicture.BorderStyle = BorderStyle.FixedSingle; _selectPicture.BackColor = SystemColors.ControlLight;
            }
        }

        /// <summary>
        /// Greys out Elimina unless the recorded slot holds an image.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e) {
            contextMenuStrip1.Items[0].Enabled = _selectPicture != null && _selectPicture.Image != null;
        }

        /// <summary>
        /// FOTO_MouseDown also calls this on a double press, so zoom works on slots whose
        /// DoubleClick event is not wired. It disarms any pending swap.
        /// </summary>
        private void Box_DoubleClick(object sender, EventArgs e) {
            _selectPicture = (PictureBox)sender;
            allowDropping = false;
            this.onZoom.Invoke(sender, e);
        }

        /// <summary>
        /// Toggles between NavajoWhite with onDeSelect and Orange with onSelect. Any background
        /// other than NavajoWhite counts as selected and resets to NavajoWhite.
        /// </summary>
        private void panelTEXT_Click(object sender, EventArgs e) {
            if (panelTEXT.BackColor.Equals(Color.NavajoWhite)) {
                panelTEXT.BackColor = Color.Orange;
                this.onSelect.Invoke(this, e);
            } else {
                panelTEXT.BackColor = Color.NavajoWhite;
                this.onDeSelect.Invoke(this, e);
            }
        }
        #endregion

        /// <summary>
        /// Returns the runtime type, including any subclass.
        /// </summary>
        public Type getType() {
            return this.GetType();
        }

        /// <summary>
        /// Wired to MouseLeave of both the control and panelFOTO, so dropping after the pointer has
        /// left does not swap.
        /// </summary>
        private void ImageControl_Leave(object sender, EventArgs e) {
            allowDropping = false;
        }

        private void panelFOTO_DragLeave(object sender, EventArgs e) {
            allowDropping = false;
        }

        /// <summary>
        /// Shared by all slots; with an empty body, the default rules for continuing, dropping or
        /// cancelling the drag apply.
        /// </summary>
        private void picture1_QueryContinueDrag(object sender, QueryContinueDragEventArgs e) {

        }
    }
    
}
