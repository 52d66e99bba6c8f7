namespace talreRix
{
    partial class IzlazAkcije
    {
        private void InitializeComponent()
        {
            this.dgIzlaz = new System.Windows.Forms.DataGridView();
            this.dgIzlaz.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgIzlaz.AllowUserToAddRows = false;
            this.dgIzlaz.ReadOnly = true;
            this.ClientSize = new System.Drawing.Size(500, 300);
            this.Controls.Add(this.dgIzlaz);
        }

        private System.Windows.Forms.DataGridView dgIzlaz;
    }
}
