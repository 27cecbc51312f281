/*
 * A settings dialog that mirrors five ConfigManager values into four checkboxes and a three-item
 * combo box. Main_Load builds the manager and copies each stored value into its control. Each
 * control's change handler writes the new value back into the manager's memory, and closing the
 * form saves it to the file. The autorun box also adds or removes a registry startup entry for
 * GreenWb.exe in the startup folder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace F.Input
{
    public class Main : Form
    {
        /// <summary>
        /// Null until Main_Load assigns it, yet every change handler and the closing save use it.
        /// </summary>
        F.Input.Library.ConfigManager cm;
        private IContainer components;
        private CheckBox WbAutoInput;
        private CheckBox Autorun;
        private CheckBox GBGS;
        private CheckBox StartMin;
        private ComboBox StartLocation;
        private Label label1;
        private GroupBox groupBox1;

        public Main()
        {
            // The designer sets each control's starting Checked state before attaching its
            // handler, so no handler runs here while cm is still null.
            InitializeComponent();
        }

        private void Main_Load(object sender, EventArgs e)
        {
            // The config file sits under the startup folder. The constructor reads it, so a
            // missing file throws here.
            cm = new F.Input.Library.ConfigManager(Application.StartupPath + "\\Config\\Sys.Config");
            Autorun.Checked = cm.Autorun;
            StartMin.Checked = cm.StartMin;
            // The stored index must fall in 0..2 to match the three combo box items.
            StartLocation.SelectedIndex = cm.StartLocation;
            WbAutoInput.Checked = cm.WbAutoInput;
            GBGS.Checked = cm.GBGS;
        }

        /// <summary>
        /// Changes are kept only in memory until the form closes, and this is where they are
        /// written to the file.
        /// </summary>
        private void Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            cm.Save();
        }

        /// <summary>
        /// This also fires during Main_Load whenever the stored value differs from the designer
        /// default of checked. In that case loading the form rewrites or deletes the registry
        /// entry.
        /// </summary>
        private void Autorun_CheckedChanged(object sender, EventArgs e)
        {
            cm.Autorun = Autorun.Checked;
            if (cm.Autorun)
            {
                // Both branches pass the same value name and path, so unchecking removes exactly
                // the entry that checking wrote.
                F.Input.Library.RunWhenStart.Set(true, "绿色五笔", Application.StartupPath + "\\GreenWb.exe");
            }
            else
            {
                F.Input.Library.RunWhenStart.Set(false, "绿色五笔", Application.StartupPath + "\\GreenWb.exe");
            }
        }

        private void StartMin_CheckedChanged(object sender, EventArgs e)
        {
            cm.StartMin = StartMin.Checked;
        }

        private void StartLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Setting SelectedIndex in Main_Load also lands here and writes the same value back.
            // An empty selection would store -1.
            cm.StartLocation = StartLocation.SelectedIndex;
        }

        private void WbAutoInput_CheckedChanged(object sender, EventArgs e)
        {
            cm.WbAutoInput = WbAutoInput.Checked;
        }

        private void GBGS_CheckedChanged(object sender, EventArgs e)
        {
            cm.GBGS = GBGS.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.WbAutoInput = new System.Windows.Forms.CheckBox();
            this.Autorun = new System.Windows.Forms.CheckBox();
            this.GBGS = new System.Windows.Forms.CheckBox();
            this.StartMin = new System.Windows.Forms.CheckBox();
            this.StartLocation = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // WbAutoInput
            // 
            this.WbAutoInput.AutoSize = true;
            this.WbAutoInput.Checked = true;
            this.WbAutoInput.CheckState = System.Windows.Forms.CheckState.Checked;
            this.WbAutoInput.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.WbAutoInput.Location = new System.Drawing.Point(31, 163);
            this.WbAutoInput.Name = "WbAutoInput";
            this.WbAutoInput.Size = new System.Drawing.Size(156, 17);
            this.WbAutoInput.TabIndex = 1;
            this.WbAutoInput.Text = "五笔四码唯一直接上屏";
            this.WbAutoInput.UseVisualStyleBackColor = true;
            this.WbAutoInput.CheckedChanged += new System.EventHandler(this.WbAutoInput_CheckedChanged);
            // 
            // Autorun
            // 
            this.Autorun.AutoSize = true;
            this.Autorun.Checked = true;
            this.Autorun.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Autorun.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Autorun.Location = new System.Drawing.Point(31, 37);
            this.Autorun.Name = "Autorun";
            this.Autorun.Size = new System.Drawing.Size(91, 17);
            this.Autorun.TabIndex = 2;
            this.Autorun.Text = "开机自启动";
            this.Autorun.UseVisualStyleBackColor = true;
            this.Autorun.CheckedChanged += new System.EventHandler(this.Autorun_CheckedChanged);
            // 
            // GBGS
            // 
            this.GBGS.AutoSize = true;
            this.GBGS.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.GBGS.Location = new System.Drawing.Point(31, 199);
            this.GBGS.Name = "GBGS";
            this.GBGS.Size = new System.Drawing.Size(104, 17);
            this.GBGS.TabIndex = 3;
            this.GBGS.Text = "开启光标跟随";
            this.GBGS.UseVisualStyleBackColor = true;
            this.GBGS.CheckedChanged += new System.EventHandler(this.GBGS_CheckedChanged);
            // 
            // StartMin
            // 
            this.StartMin.AutoSize = true;
            this.StartMin.Checked = true;
            this.StartMin.CheckState = System.Windows.Forms.CheckState.Checked;
            this.StartMin.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.StartMin.Location = new System.Drawing.Point(31, 72);
            this.StartMin.Name = "StartMin";
            this.StartMin.Size = new System.Drawing.Size(156, 17);
            this.StartMin.TabIndex = 4;
            this.StartMin.Text = "启动时最小化于状态栏";
            this.StartMin.UseVisualStyleBackColor = true;
            this.StartMin.CheckedChanged += new System.EventHandler(this.StartMin_CheckedChanged);
            // 
            // StartLocation
            // 
            this.StartLocation.FormattingEnabled = true;
            this.StartLocation.Items.AddRange(new object[] {
            "屏幕下方",
            "屏幕上方",
            "右下角"});
            this.StartLocation.Location = new System.Drawing.Point(31, 121);
            this.StartLocation.Name = "StartLocation";
            this.StartLocation.Size = new System.Drawing.Size(156, 21);
            this.StartLocation.TabIndex = 5;
            this.StartLocation.SelectedIndexChanged += new System.EventHandler(this.StartLocation_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(28, 103);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "启始位置";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.StartLocation);
            this.groupBox1.Controls.Add(this.StartMin);
            this.groupBox1.Controls.Add(this.GBGS);
            this.groupBox1.Controls.Add(this.Autorun);
            this.groupBox1.Controls.Add(this.WbAutoInput);
            this.groupBox1.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.Location = new System.Drawing.Point(9, 15);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(221, 241);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "基本设置";
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(242, 280);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "设置";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Main_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Main_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
