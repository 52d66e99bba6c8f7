namespace talreRix
{
    partial class belrovoAkc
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(belrovoAkc));
            this.dgSpisak = new System.Windows.Forms.DataGridView();
            this.desni = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.izlazToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnNova = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnIzmjeni = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnIzbrisi = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnKupci = new System.Windows.Forms.ToolStripButton();
            this.cbVrsta = new System.Windows.Forms.ToolStripComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgSpisak)).BeginInit();
            this.desni.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgSpisak
            // 
            this.dgSpisak.AllowUserToAddRows = false;
            this.dgSpisak.AllowUserToDeleteRows = false;
            this.dgSpisak.AllowUserToResizeRows = false;
            this.dgSpisak.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgSpisak.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dgSpisak.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgSpisak.ContextMenuStrip = this.desni;
            this.dgSpisak.Location = new System.Drawing.Point(12, 28);
            this.dgSpisak.MultiSelect = false;
            this.dgSpisak.Name = "dgSpisak";
            this.dgSpisak.ReadOnly = true;
            this.dgSpisak.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgSpisak.Size = new System.Drawing.Size(737, 434);
            this.dgSpisak.TabIndex = 0;
            this.dgSpisak.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgSpisak_CellMouseDoubleClick);
            this.dgSpisak.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgSpisak_CellMouseDown);
            // 
            // desni
            // 
            this.desni.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.izlazToolStripMenuItem});
            this.desni.Name = "desni";
            this.desni.Size = new System.Drawing.Size(132, 26);
            // 
            // izlazToolStripMenuItem
            // 
            this.izlazToolStripMenuItem.Name = "izlazToolStripMenuItem";
            this.izlazToolStripMenuItem.Size = new System.Drawing.Size(131, 22);
            this.izlazToolStripMenuItem.Text = "Izlaz Akcije";
            this.izlazToolStripMenuItem.Click += new System.EventHandler(this.izlazToolStripMenuItem_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnNova,
            this.toolStripSeparator1,
            this.btnIzmjeni,
            this.toolStripSeparator2,
            this.btnIzbrisi,
            this.toolStripSeparator3,
            this.btnKupci,
            this.cbVrsta});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(761, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnNova
            // 
            this.btnNova.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnNova.Image = ((System.Drawing.Image)(resources.GetObject("btnNova.Image")));
            this.btnNova.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNova.Name = "btnNova";
            this.btnNova.Size = new System.Drawing.Size(39, 22);
            this.btnNova.Text = "Nova";
            this.btnNova.Click += new System.EventHandler(this.btnNova_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // btnIzmjeni
            // 
            this.btnIzmjeni.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnIzmjeni.Image = ((System.Drawing.Image)(resources.GetObject("btnIzmjeni.Image")));
            this.btnIzmjeni.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnIzmjeni.Name = "btnIzmjeni";
            this.btnIzmjeni.Size = new System.Drawing.Size(49, 22);
            this.btnIzmjeni.Text = "Izmjeni";
            this.btnIzmjeni.Click += new System.EventHandler(this.btnIzmjeni_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // btnIzbrisi
            // 
            this.btnIzbrisi.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnIzbrisi.Image = ((System.Drawing.Image)(resources.GetObject("btnIzbrisi.Image")));
            this.btnIzbrisi.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnIzbrisi.Name = "btnIzbrisi";
            this.btnIzbrisi.Size = new System.Drawing.Size(41, 22);
            this.btnIzbrisi.Text = "Izbriši";
            this.btnIzbrisi.Click += new System.EventHandler(this.btnIzbrisi_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // btnKupci
            // 
            this.btnKupci.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnKupci.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnKupci.Image = ((System.Drawing.Image)(resources.GetObject("btnKupci.Image")));
            this.btnKupci.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnKupci.Name = "btnKupci";
            this.btnKupci.Size = new System.Drawing.Size(41, 22);
            this.btnKupci.Text = "Kupci";
            this.btnKupci.Click += new System.EventHandler(this.btnKupci_Click);
            // 
            // cbVrsta
            // 
            this.cbVrsta.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVrsta.Items.AddRange(new object[] {
            "Prijedlozi",
            "Potvrđene"});
            this.cbVrsta.Name = "cbVrsta";
            this.cbVrsta.Size = new System.Drawing.Size(121, 25);
            this.cbVrsta.SelectedIndexChanged += new System.EventHandler(this.cbVrsta_SelectedIndexChanged);
            // 
            // belrovoAkc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(761, 474);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.dgSpisak);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "belrovoAkc";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Belrovo Akcije";
            this.Load += new System.EventHandler(this.belrovoAkc_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgSpisak)).EndInit();
            this.desni.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dgSpisak;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnNova;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnIzmjeni;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btnIzbrisi;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton btnKupci; 
        private System.Windows.Forms.ContextMenuStrip desni;
        private System.Windows.Forms.ToolStripMenuItem izlazToolStripMenuItem;
        private System.Windows.Forms.ToolStripComboBox cbVrsta;
    }
}
