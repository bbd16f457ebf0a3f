namespace FotoLoader {
    partial class Form1 {
        System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region component
        // These are the Windows Form Designer generated methods.

        private void InitializeComponent() {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnNuovo = new System.Windows.Forms.ToolStripButton();
            this.btnElimina = new System.Windows.Forms.ToolStripButton();
            this.btnInvia = new System.Windows.Forms.ToolStripButton();
            this.lblEsito = new System.Windows.Forms.ToolStripLabel();
            this.panelVeicoli = new System.Windows.Forms.FlowLayoutPanel();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnNuovo,
            this.btnElimina,
            this.btnInvia,
            this.lblEsito});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(684, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // btnNuovo
            // 
            this.btnNuovo.Image = global::FotoLoader.Properties.Resources.nuovo;
            this.btnNuovo.Name = "btnNuovo";
            this.btnNuovo.Size = new System.Drawing.Size(62, 22);
            this.btnNuovo.Text = "Nuovo";
            this.btnNuovo.Click += new System.EventHandler(this.btnNuovo_Click);
            // 
            // btnElimina
            // 
            this.btnElimina.Image = global::FotoLoader.Properties.Resources.elimina;
            this.btnElimina.Name = "btnElimina";
            this.btnElimina.Size = new System.Drawing.Size(64, 22);
            this.btnElimina.Text = "Elimina";
            this.btnElimina.Click += new System.EventHandler(this.btnElimina_Click);
            // 
            // btnInvia
            // 
            this.btnInvia.Image = global::FotoLoader.Properties.Resources.invia;
            this.btnInvia.Name = "btnInvia";
            this.btnInvia.Size = new System.Drawing.Size(54, 22);
            this.btnInvia.Text = "Invia";
            this.btnInvia.Click += new System.EventHandler(this.btnInvia_Click);
            // 
            // lblEsito
            // 
            this.lblEsito.Name = "lblEsito";
            this.lblEsito.Size = new System.Drawing.Size(0, 22);
            // 
            // panelVeicoli
            // 
            this.panelVeicoli.AutoScroll = true;
            this.panelVeicoli.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelVeicoli.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelVeicoli.Location = new System.Drawing.Point(0, 25);
            this.panelVeicoli.Name = "panelVeicoli";
            this.panelVeicoli.Size = new System.Drawing.Size(684, 436);
            this.panelVeicoli.TabIndex = 1;
            this.panelVeicoli.WrapContents = false;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 461);
            this.Controls.Add(this.panelVeicoli);
            this.Controls.Add(this.toolStrip1);
            this.Name = "Form1";
            this.Text = "FotoLoader";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #region controls
        internal System.Windows.Forms.ToolStrip toolStrip1;
        internal System.Windows.Forms.ToolStripButton btnNuovo;
        internal System.Windows.Forms.ToolStripButton btnElimina;
        internal System.Windows.Forms.ToolStripButton btnInvia;
        internal System.Windows.Forms.ToolStripLabel lblEsito;
        internal System.Windows.Forms.FlowLayoutPanel panelVeicoli;
        #endregion
    }
}
