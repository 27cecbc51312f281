/*
 * Shows a borderless, topmost notice and then ends the application. GetAlert creates the single
 * form on first use, the caller sets its text through ShowAlert and runs it, and the timer started
 * in InitializeComponent calls Application.Exit. Alert_Paint draws a thin green border, since the
 * form has none.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace F.Input.WordEditor
{
    /// <summary>
    /// Borderless, topmost notice shown once through a single shared instance.
    /// </summary>
    public class Alert : Form
    {
        /// <summary>
        /// Created on the first GetAlert call and kept for the rest of the process.
        /// </summary>
        private static Alert mAlert;


        /// <summary>
        /// The timer and label belong to the components container, so disposing it releases both
        /// before the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// The timer starts at once, and its first tick after 1200 ms exits the whole application.
        /// The alert must therefore be the last form run.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.AlertText = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1200;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // AlertText
            // 
            this.AlertText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AlertText.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.AlertText.Location = new System.Drawing.Point(10, 15);
            this.AlertText.Name = "AlertText";
            this.AlertText.Size = new System.Drawing.Size(300, 20);
            this.AlertText.TabIndex = 0;
            this.AlertText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Alert
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Honeydew;
            this.ClientSize = new System.Drawing.Size(320, 50);
            this.Controls.Add(this.AlertText);
            this.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Alert";
            this.Padding = new System.Windows.Forms.Padding(10, 15, 10, 15);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Alert";
            this.TopMost = true;
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Alert_Paint);
            this.ResumeLayout(false);

        }
        #endregion
        #region Windows 窗体设计器生成的代码

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label AlertText;
		#endregion

        /// <summary>
        /// Private, so GetAlert is the only way to get an instance.
        /// </summary>
        private Alert()
        {
            InitializeComponent();

        }

        private void Alert_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // Width and height minus one keep the right and bottom edges of the border inside the
            // form.
            using (Pen pen = new Pen(Color.FromArgb(60, 120, 60)))
            {
                g.DrawRectangle(pen, new Rectangle(new Point(0, 0), new Size(this.Width - 1, this.Height - 1)));
            }
        }

        /// <summary>
        /// Later calls return the same object, so text set through ShowAlert reaches the form that
        /// is later run.
        /// </summary>
        public static Alert GetAlert()
        {
            if (mAlert == null)
            {
                mAlert = new Alert();
            }
            return mAlert;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Exit closes all forms, so the caller's Application.Run returns.
            Application.Exit();
        }

        /// <summary>
        /// Write-only. It sets the label text before the form is shown.
        /// </summary>
        public string ShowAlert
        {
            set { AlertText.Text=value; }
        }

    }
}
