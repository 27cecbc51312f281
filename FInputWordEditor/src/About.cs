/*
 * Builds a small fixed-size dialog, centred on screen, whose label is filled from the
 * application's product name and version once the designer code has run. The OK button closes it,
 * and because OK is also the accept button, Enter closes it too.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace F.Input.WordEditor
{
    /// <summary>
    /// Shows the program's name and version, and closes on OK.
    /// </summary>
    public class About : Form
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.AboutText = new System.Windows.Forms.Label();
            this.OK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // AboutText
            // 
            this.AboutText.Location = new System.Drawing.Point(10, 15);
            this.AboutText.Name = "AboutText";
            this.AboutText.Size = new System.Drawing.Size(260, 40);
            this.AboutText.TabIndex = 0;
            this.AboutText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // OK
            // 
            this.OK.Location = new System.Drawing.Point(100, 65);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(80, 25);
            this.OK.TabIndex = 1;
            this.OK.Text = "OK";
            this.OK.UseVisualStyleBackColor = true;
            this.OK.Click += new System.EventHandler(this.OK_Click);
            // 
            // About
            // 
            this.AcceptButton = this.OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(280, 100);
            this.Controls.Add(this.AboutText);
            this.Controls.Add(this.OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "About";
            this.ResumeLayout(false);

        }
        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label AboutText;
        private System.Windows.Forms.Button OK;

        public About()
        {
            InitializeComponent();
            // The label exists only after InitializeComponent, so this must come after it; a
            // single space separates name and version.
            AboutText.Text = Application.ProductName + " " + Application.ProductVersion;
        }

        private void OK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
