using System;
using System.Drawing;
using System.Windows.Forms;

namespace Animation_Manager
{
    //okno wyboru punktu na obszarze reklamy Bono E (współrzędne startowe albo końcowe ruchu grafiki)
    public class BonoScreen : Form
    {
        internal const int ScreenWidth = 132;   //szerokość obszaru reklamy w pikselach wyświetlacza
        internal const int ScreenHeight = 64;   //wysokość obszaru reklamy
        /// <summary>
        /// ScreenBox is sized 528 x 256 in the designer, which is 132 and 64 times 4. Change that
        /// size together with these constants.
        /// </summary>
        internal const int Zoom = 4;            //powiększenie obszaru w oknie

        private Form1 form1;
        private Point hoverPoint = new Point(-1, -1);   //punkt pod kursorem (piksele wyświetlacza)

        public BonoScreen(Form1 form1)
        {
            InitializeComponent();
            this.form1 = form1;
        }

        //punkt w oknie (piksele powiększonego obszaru) na piksel wyświetlacza 0..131, 0..63
        internal static Point ToDisplayPoint(Point location)
        {
            // Integer division maps each 4 x 4 block to one display pixel, and the result is then
            // clamped. For example, the window point (527, 255) gives (131, 63).
            int x = Math.Max(0, Math.Min(ScreenWidth - 1, location.X / Zoom));
            int y = Math.Max(0, Math.Min(ScreenHeight - 1, location.Y / Zoom));
            return new Point(x, y);
        }

        private void ScreenBox_MouseMove(object sender, MouseEventArgs e)
        {
            hoverPoint = ToDisplayPoint(e.Location);
            PointLabel.Text = "X: " + hoverPoint.X + "   Y: " + hoverPoint.Y;
            ScreenBox.Invalidate();
        }

        private void ScreenBox_MouseLeave(object sender, EventArgs e)
        {
            hoverPoint = new Point(-1, -1);
            PointLabel.Text = "";
            ScreenBox.Invalidate();
        }

        private void ScreenBox_Paint(object sender, PaintEventArgs e)
        {
            // X of -1 marks the cursor outside the box, as set on MouseLeave, so nothing is drawn.
            if (hoverPoint.X < 0)
                return;
            //podgląd grafiki wybranej w kroku wcześniej, umieszczonej w punkcie pod kursorem
            int width = Math.Max(1, form1.BonoAnimaWidth) * Zoom;
            // Width and height are at least one display pixel, so a zero size still shows a
            // preview.
            int height = Math.Max(1, form1.BonoAnimaHeight) * Zoom;
            Rectangle rect = new Rectangle(hoverPoint.X * Zoom, hoverPoint.Y * Zoom, width, height);
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(100, Color.Lime)))
            {
                e.Graphics.FillRectangle(brush, rect);
            }
            // One pixel is taken off so the outline lies inside the filled area.
            e.Graphics.DrawRectangle(Pens.Lime, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
        }

        private void ScreenBox_MouseClick(object sender, MouseEventArgs e)
        {
            Point point = ToDisplayPoint(e.Location);
            // The dialog title picks the target fields: only the exact start title fills the start
            // boxes, and any other title fills the stop boxes.
            if (Text == "Współrzędne startowe")
            {
                form1.textStartX.Text = point.X.ToString();
                form1.textStartY.Text = point.Y.ToString();
            }
            else
            {
                form1.textStopX.Text = point.X.ToString();
                form1.textStopY.Text = point.Y.ToString();
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void CancelBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.ScreenBox = new System.Windows.Forms.PictureBox();
            this.PointLabel = new System.Windows.Forms.Label();
            this.CancelBtn = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.ScreenBox)).BeginInit();
            this.SuspendLayout();
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(380, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Kliknij punkt na obszarze reklamy (132 x 64 piksele), w którym ma się znaleźć grafika.";
            //
            // ScreenBox
            //
            this.ScreenBox.BackColor = System.Drawing.Color.Black;
            this.ScreenBox.Cursor = System.Windows.Forms.Cursors.Cross;
            this.ScreenBox.Location = new System.Drawing.Point(12, 36);
            this.ScreenBox.Name = "ScreenBox";
            this.ScreenBox.Size = new System.Drawing.Size(528, 256);
            this.ScreenBox.TabIndex = 1;
            this.ScreenBox.TabStop = false;
            this.ScreenBox.Paint += new System.Windows.Forms.PaintEventHandler(this.ScreenBox_Paint);
            this.ScreenBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ScreenBox_MouseClick);
            this.ScreenBox.MouseLeave += new System.EventHandler(this.ScreenBox_MouseLeave);
            this.ScreenBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ScreenBox_MouseMove);
            //
            // PointLabel
            //
            this.PointLabel.AutoSize = true;
            this.PointLabel.Location = new System.Drawing.Point(12, 306);
            this.PointLabel.Name = "PointLabel";
            this.PointLabel.Size = new System.Drawing.Size(0, 13);
            this.PointLabel.TabIndex = 2;
            //
            // CancelBtn
            //
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.Location = new System.Drawing.Point(455, 301);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(85, 25);
            this.CancelBtn.TabIndex = 3;
            this.CancelBtn.Text = "Anuluj";
            this.CancelBtn.UseVisualStyleBackColor = true;
            this.CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
            //
            // BonoScreen
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.CancelBtn;
            this.ClientSize = new System.Drawing.Size(552, 338);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ScreenBox);
            this.Controls.Add(this.PointLabel);
            this.Controls.Add(this.CancelBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BonoScreen";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Współrzędne";
            ((System.ComponentModel.ISupportInitialize)(this.ScreenBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox ScreenBox;
        private System.Windows.Forms.Label PointLabel;
        private System.Windows.Forms.Button CancelBtn;
    }
}
