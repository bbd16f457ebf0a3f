using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ForeignData;
using it.Obmetec.tools.util.compression;
using it.Obmetec.tools.util.ftp;

namespace FotoLoader {
    public partial class Form1 : Form {
        /// <summary>
        /// I veicoli selezionati con un clic sul pannello del testo: Elimina li toglie.
        /// </summary>
        List<ImageControl> selezionati = new List<ImageControl>();
        int veicoli = 0;

        public Form1() {
            InitializeComponent();
        }

        private void btnNuovo_Click(object sender, EventArgs e) {
            ImageControl veicolo = new ImageControl();
            veicoli++;
            veicolo.Name = "veicolo" + veicoli;
            veicolo.Display = veicoli.ToString();
            veicolo.Tipo_Stock = "Usato";
            // ImageControl chiama questi eventi senza controllare che abbiano un gestore.
            veicolo.onSelect += new ImageControl.EventHandler(veicolo_onSelect);
            veicolo.onDeSelect += new ImageControl.EventHandler(veicolo_onDeSelect);
            veicolo.onZoom += new ImageControl.EventHandler(veicolo_onZoom);
            veicolo.onBeginDrag += new ImageControl.EventHandler(veicolo_onBeginDrag);
            panelVeicoli.Controls.Add(veicolo);
        }

        private void btnElimina_Click(object sender, EventArgs e) {
            foreach (ImageControl veicolo in selezionati) {
                panelVeicoli.Controls.Remove(veicolo);
                veicolo.Dispose();
            }
            selezionati.Clear();
        }

        private void btnInvia_Click(object sender, EventArgs e) {
            lblEsito.Text = Invia();
        }

        private void veicolo_onSelect(object sender, EventArgs e) {
            selezionati.Add((ImageControl)sender);
        }

        private void veicolo_onDeSelect(object sender, EventArgs e) {
            selezionati.Remove((ImageControl)sender);
        }

        /// <summary>
        /// Mostra la foto a grandezza naturale in una finestra propria.
        /// </summary>
        private void veicolo_onZoom(object sender, EventArgs e) {
            PictureBox foto = (PictureBox)sender;
            PictureBox grande = new PictureBox();
            grande.SizeMode = PictureBoxSizeMode.AutoSize;
            grande.Image = foto.Image;
            Form zoom = new Form();
            zoom.Text = Path.GetFileName(foto.Tag.ToString());
            zoom.AutoScroll = true;
            zoom.Controls.Add(grande);
            zoom.ClientSize = grande.Size;
            zoom.Show(this);
        }

        private void veicolo_onBeginDrag(object sender, EventArgs e) {
            PictureBox foto = (PictureBox)sender;
            ((ImageControl)foto.Parent.Parent).dragOrigin = foto.Name;
        }

        /// <summary>
        /// Riduce le foto di ogni veicolo con targa o telaio in una cartella temporanea, le descrive
        /// in un Archivio_fotostock, comprime la cartella e la invia; restituisce l'esito.
        /// </summary>
        internal string Invia() {
            string cartella = Path.Combine(Path.GetTempPath(), "fotostock_" + DateTime.Now.ToString("yyyyMMddHHmmss"));
            Directory.CreateDirectory(cartella);
            FotoResizer resizer = new FotoResizer();
            List<Archivio_fotostockImmagine> immagini = new List<Archivio_fotostockImmagine>();
            foreach (ImageControl veicolo in panelVeicoli.Controls) {
                string codice = veicolo.Targa.Trim().Length > 0 ? veicolo.Targa.Trim() : veicolo.Telaio.Trim();
                if (codice.Length == 0) continue;
                for (int n = 1; n <= 15; n++) {
                    // Uno slot mai caricato vale " ", uno svuotato "".
                    string foto = (string)typeof(ImageControl).GetProperty("FOTO" + n).GetValue(veicolo, null);
                    if (foto.Trim().Length == 0) continue;
                    Archivio_fotostockImmagine immagine = new Archivio_fotostockImmagine();
                    immagine.targa = veicolo.Targa;
                    immagine.telaio = veicolo.Telaio;
                    immagine.posizione = n;
                    immagine.posizioneSpecified = true;
                    immagine.nomefile = codice + "_" + n + Path.GetExtension(foto);
                    immagine.isStockNuovo = veicolo.Tipo_Stock.Equals("Nuovo") ? FLAG.S : FLAG.N;
                    resizer.ImageResize(foto, Properties.Settings.Default.DimensioneFoto, Path.Combine(cartella, immagine.nomefile), Properties.Settings.Default.QualitaFoto);
                    immagini.Add(immagine);
                }
            }
            Archivio_fotostock archivio = new Archivio_fotostock();
            archivio.Items = immagini.ToArray();
            Serializzatore.Serializza(archivio, typeof(Archivio_fotostock), Path.Combine(cartella, "fotostock.xml"));
            Zipper zipper = new Zipper(cartella + ".zip");
            zipper.AddFolder("", cartella);
            zipper.Start();
            return Send(cartella + ".zip");
        }

        /// <summary>
        /// Invia il file via FTP alla destinazione delle impostazioni; restituisce l'esito del
        /// trasferimento.
        /// </summary>
        public string Send(string file) {
            // I percorsi del programma usano "\": qui diventano quelli del sistema.
            file = file.Replace('\\', Path.DirectorySeparatorChar);
            IW2_ftp ftp = new IW2_ftp();
            ftp.FtpUNC = Properties.Settings.Default.IndirizzoFtp;
            if (ftp.UploadFile(Properties.Settings.Default.CartellaRemota, Path.GetDirectoryName(file), Path.GetFileName(file)))
                return ftp.InfoMsg;
            return ftp.ErrorMsg;
        }
    }
}
