using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EE_FastBuilder
{
    partial class TileWizard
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
            this.wizardPanel1 = new System.Windows.Forms.Panel();
            this.navigationPanel = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.descriptionPanel = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.wizardPanel2 = new System.Windows.Forms.Panel();
            this.wizardPanel3 = new System.Windows.Forms.Panel();
            this.navigationPanel.SuspendLayout();
            this.descriptionPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // wizardPanel1
            // 
            this.wizardPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wizardPanel1.Location = new System.Drawing.Point(12, 50);
            this.wizardPanel1.Name = "wizardPanel1";
            this.wizardPanel1.Size = new System.Drawing.Size(620, 430);
            this.wizardPanel1.TabIndex = 0;
            this.wizardPanel1.Paint += new System.Windows.Forms.PaintEventHandler(this.wizardPanel_Paint);
            this.wizardPanel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.wizardPanel1_MouseDown);
            this.wizardPanel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.wizardPanel1_MouseMove);
            this.wizardPanel1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.wizardPanel_MouseUp);
            // 
            // navigationPanel
            // 
            this.navigationPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.navigationPanel.Controls.Add(this.button1);
            this.navigationPanel.Controls.Add(this.button3);
            this.navigationPanel.Controls.Add(this.button2);
            this.navigationPanel.Location = new System.Drawing.Point(12, 486);
            this.navigationPanel.Name = "navigationPanel";
            this.navigationPanel.Size = new System.Drawing.Size(620, 54);
            this.navigationPanel.TabIndex = 0;
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Enabled = false;
            this.button1.Location = new System.Drawing.Point(380, 28);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "Back";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button3
            // 
            this.button3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button3.Location = new System.Drawing.Point(542, 28);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 23);
            this.button3.TabIndex = 3;
            this.button3.Text = "Cancel";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button2.Location = new System.Drawing.Point(461, 28);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 2;
            this.button2.Text = "Next";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // descriptionPanel
            // 
            this.descriptionPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.descriptionPanel.Controls.Add(this.label1);
            this.descriptionPanel.Location = new System.Drawing.Point(12, 12);
            this.descriptionPanel.Name = "descriptionPanel";
            this.descriptionPanel.Size = new System.Drawing.Size(620, 32);
            this.descriptionPanel.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "label1";
            // 
            // wizardPanel2
            // 
            this.wizardPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wizardPanel2.Location = new System.Drawing.Point(12, 50);
            this.wizardPanel2.Name = "wizardPanel2";
            this.wizardPanel2.Size = new System.Drawing.Size(620, 430);
            this.wizardPanel2.TabIndex = 1;
            this.wizardPanel2.Visible = false;
            this.wizardPanel2.VisibleChanged += new System.EventHandler(this.wizardPanel2_VisibleChanged);
            this.wizardPanel2.Paint += new System.Windows.Forms.PaintEventHandler(this.wizardPanel_Paint);
            this.wizardPanel2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.wizardPanel_MouseDown);
            this.wizardPanel2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.wizardPanel2_MouseMove);
            this.wizardPanel2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.wizardPanel_MouseUp);
            // 
            // wizardPanel3
            // 
            this.wizardPanel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wizardPanel3.Location = new System.Drawing.Point(12, 50);
            this.wizardPanel3.Name = "wizardPanel3";
            this.wizardPanel3.Size = new System.Drawing.Size(620, 430);
            this.wizardPanel3.TabIndex = 2;
            this.wizardPanel3.Visible = false;
            this.wizardPanel3.VisibleChanged += new System.EventHandler(this.wizardPanel3_VisibleChanged);
            this.wizardPanel3.Paint += new System.Windows.Forms.PaintEventHandler(this.wizardPanel_Paint);
            this.wizardPanel3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.wizardPanel_MouseDown);
            this.wizardPanel3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.wizardPanel3_MouseMove);
            this.wizardPanel3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.wizardPanel_MouseUp);
            // 
            // TileWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(644, 552);
            this.Controls.Add(this.descriptionPanel);
            this.Controls.Add(this.navigationPanel);
            this.Controls.Add(this.wizardPanel1);
            this.Controls.Add(this.wizardPanel2);
            this.Controls.Add(this.wizardPanel3);
            
            this.Name = "TileWizard";
            this.Text = "Tile Wizard";
            this.Load += new System.EventHandler(this.TileWizard_Load);
            this.navigationPanel.ResumeLayout(false);
            this.descriptionPanel.ResumeLayout(false);
            this.descriptionPanel.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        private Panel wizardPanel1;
        private Panel navigationPanel;
        private Button button1;
        private Button button3;
        private Button button2;
        private Panel descriptionPanel;
        private Label label1;
        private Panel wizardPanel2;
        private Panel wizardPanel3;
    }
}
