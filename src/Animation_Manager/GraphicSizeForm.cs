/*
 * Shows a fixed, read-only dialog that lists the largest BMP graphic size each printer model
 * accepts and explains how larger graphics are reduced. It keeps no state, and its single button
 * closes it; because that button is both the accept and the cancel button, Enter and Esc close it
 * too.
 */
using System;
using System.Windows.Forms;

namespace Animation_Manager
{
    //okno z informacją o rozmiarze grafiki dla poszczególnych drukarek (jak w dodgraphbtn_Click)
    public class GraphicSizeForm : Form
    {
        public GraphicSizeForm()
        {
            InitializeComponent();
        }

        private void OkBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.PrintersLabel = new System.Windows.Forms.Label();
            this.SizesLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.OkBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(300, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Największy rozmiar grafiki (plik BMP), jaki przyjmuje drukarka:";
            //
            // PrintersLabel
            //
            this.PrintersLabel.AutoSize = true;
            this.PrintersLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.PrintersLabel.Location = new System.Drawing.Point(30, 38);
            this.PrintersLabel.Name = "PrintersLabel";
            this.PrintersLabel.Size = new System.Drawing.Size(50, 52);
            this.PrintersLabel.TabIndex = 1;
            this.PrintersLabel.Text = "HD E\nBono E\nDelio\nDeon";
            //
            // SizesLabel
            //
            this.SizesLabel.AutoSize = true;
            this.SizesLabel.Location = new System.Drawing.Point(110, 38);
            this.SizesLabel.Name = "SizesLabel";
            this.SizesLabel.Size = new System.Drawing.Size(100, 52);
            this.SizesLabel.TabIndex = 2;
            this.SizesLabel.Text = "576 x 256 pikseli\n384 x 256 pikseli\n396 x 256 pikseli\n384 x 200 pikseli";
            //
            // label2
            //
            this.label2.Location = new System.Drawing.Point(12, 102);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(330, 56);
            this.label2.TabIndex = 3;
            this.label2.Text = "Większa grafika zostanie pomniejszona do tego rozmiaru z zachowaniem proporcji. Szerokość jest uzupełniana do wielokrotności 8 pikseli, a grafika jest zapisywana w 1 bicie na piksel (czarno-biała).";
            //
            // OkBtn
            //
            this.OkBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkBtn.Location = new System.Drawing.Point(257, 166);
            this.OkBtn.Name = "OkBtn";
            this.OkBtn.Size = new System.Drawing.Size(85, 25);
            this.OkBtn.TabIndex = 4;
            this.OkBtn.Text = "OK";
            this.OkBtn.UseVisualStyleBackColor = true;
            this.OkBtn.Click += new System.EventHandler(this.OkBtn_Click);
            //
            // GraphicSizeForm
            //
            this.AcceptButton = this.OkBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.OkBtn;
            this.ClientSize = new System.Drawing.Size(354, 203);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.PrintersLabel);
            this.Controls.Add(this.SizesLabel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.OkBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GraphicSizeForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Rozmiar grafiki";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label PrintersLabel;
        private System.Windows.Forms.Label SizesLabel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button OkBtn;
    }
}
