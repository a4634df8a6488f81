using System;

namespace ElevatedRISInstaller
{
    partial class MainForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.btnInstallRIS = new System.Windows.Forms.Button();
            this.btnInstallSM = new System.Windows.Forms.Button();
            this.btnInstallCrystal = new System.Windows.Forms.Button();
            this.txtLog = new System.Windows.Forms.TextBox();
            this.btnShowLog = new System.Windows.Forms.Button();
            this.btnUninstallRIS = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnRegisterDSOFramer = new System.Windows.Forms.Button();
            this.btnUninstallSpeech = new System.Windows.Forms.Button();
            this.btnUninstallCrystal = new System.Windows.Forms.Button();
            this.btnUnregisterDSOFramer = new System.Windows.Forms.Button();
            this.lbl_CommercialVersion = new System.Windows.Forms.Label();
            this.lbl_BuildVersion = new System.Windows.Forms.Label();
            this.lblLog = new System.Windows.Forms.Label();
            this.btnInstallAll = new System.Windows.Forms.Button();
            this.btnInstallFramework = new System.Windows.Forms.Button();
            this.btnUninstallFramework = new System.Windows.Forms.Button();
            this.btnHotFix = new System.Windows.Forms.Button();
            this.btnUnInstallHotFix = new System.Windows.Forms.Button();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.lblDisclaimerLink = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblPrivacyLink = new System.Windows.Forms.Label();
            this.flowLayoutPanel3.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnInstallRIS
            // 
            this.btnInstallRIS.Location = new System.Drawing.Point(430, 64);
            this.btnInstallRIS.Name = "btnInstallRIS";
            this.btnInstallRIS.Size = new System.Drawing.Size(122, 23);
            this.btnInstallRIS.TabIndex = 0;
            this.btnInstallRIS.Text = "Install RIS";
            this.btnInstallRIS.UseVisualStyleBackColor = true;
            this.btnInstallRIS.Click += new System.EventHandler(this.btnInstallRIS_Click);
            // 
            // btnInstallSM
            // 
            this.btnInstallSM.Location = new System.Drawing.Point(430, 115);
            this.btnInstallSM.Name = "btnInstallSM";
            this.btnInstallSM.Size = new System.Drawing.Size(122, 23);
            this.btnInstallSM.TabIndex = 2;
            this.btnInstallSM.Text = "Install SpeechMagic";
            this.btnInstallSM.UseVisualStyleBackColor = true;
            this.btnInstallSM.Click += new System.EventHandler(this.btnInstallSM_Click);
            // 
            // btnInstallCrystal
            // 
            this.btnInstallCrystal.Location = new System.Drawing.Point(430, 142);
            this.btnInstallCrystal.Name = "btnInstallCrystal";
            this.btnInstallCrystal.Size = new System.Drawing.Size(122, 23);
            this.btnInstallCrystal.TabIndex = 3;
            this.btnInstallCrystal.Text = "Install Crystal Reports";
            this.btnInstallCrystal.UseVisualStyleBackColor = true;
            this.btnInstallCrystal.Click += new System.EventHandler(this.btnInstallCrystal_Click);
            // 
            // txtLog
            // 
            this.txtLog.Location = new System.Drawing.Point(334, -5);
            this.txtLog.Multiline = true;
            this.txtLog.Name = "txtLog";
            this.txtLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtLog.Size = new System.Drawing.Size(379, 363);
            this.txtLog.TabIndex = 4;
            this.txtLog.Visible = false;
            // 
            // btnShowLog
            // 
            this.btnShowLog.Location = new System.Drawing.Point(575, 346);
            this.btnShowLog.Name = "btnShowLog";
            this.btnShowLog.Size = new System.Drawing.Size(65, 23);
            this.btnShowLog.TabIndex = 5;
            this.btnShowLog.Text = "Show Log";
            this.btnShowLog.UseVisualStyleBackColor = true;
            this.btnShowLog.Click += new System.EventHandler(this.btnShowLog_Click);
            // 
            // btnUninstallRIS
            // 
            this.btnUninstallRIS.Location = new System.Drawing.Point(558, 64);
            this.btnUninstallRIS.Name = "btnUninstallRIS";
            this.btnUninstallRIS.Size = new System.Drawing.Size(25, 23);
            this.btnUninstallRIS.TabIndex = 6;
            this.btnUninstallRIS.Text = "U";
            this.btnUninstallRIS.UseVisualStyleBackColor = true;
            this.btnUninstallRIS.Click += new System.EventHandler(this.btnUninstallRIS_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(430, 247);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(122, 23);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnRegisterDSOFramer
            // 
            this.btnRegisterDSOFramer.Location = new System.Drawing.Point(430, 171);
            this.btnRegisterDSOFramer.Name = "btnRegisterDSOFramer";
            this.btnRegisterDSOFramer.Size = new System.Drawing.Size(122, 23);
            this.btnRegisterDSOFramer.TabIndex = 8;
            this.btnRegisterDSOFramer.Text = "Register dsoframer";
            this.btnRegisterDSOFramer.UseVisualStyleBackColor = true;
            this.btnRegisterDSOFramer.Click += new System.EventHandler(this.btnRegisterDSOFramer_Click);
            // 
            // btnUninstallSpeech
            // 
            this.btnUninstallSpeech.Location = new System.Drawing.Point(558, 113);
            this.btnUninstallSpeech.Name = "btnUninstallSpeech";
            this.btnUninstallSpeech.Size = new System.Drawing.Size(25, 23);
            this.btnUninstallSpeech.TabIndex = 9;
            this.btnUninstallSpeech.Text = "U";
            this.btnUninstallSpeech.UseVisualStyleBackColor = true;
            this.btnUninstallSpeech.Click += new System.EventHandler(this.btnUninstallSpeech_Click);
            // 
            // btnUninstallCrystal
            // 
            this.btnUninstallCrystal.Location = new System.Drawing.Point(558, 142);
            this.btnUninstallCrystal.Name = "btnUninstallCrystal";
            this.btnUninstallCrystal.Size = new System.Drawing.Size(25, 23);
            this.btnUninstallCrystal.TabIndex = 10;
            this.btnUninstallCrystal.Text = "U";
            this.btnUninstallCrystal.UseVisualStyleBackColor = true;
            this.btnUninstallCrystal.Click += new System.EventHandler(this.btnUninstallCrystal_Click);
            // 
            // btnUnregisterDSOFramer
            // 
            this.btnUnregisterDSOFramer.Location = new System.Drawing.Point(558, 171);
            this.btnUnregisterDSOFramer.Name = "btnUnregisterDSOFramer";
            this.btnUnregisterDSOFramer.Size = new System.Drawing.Size(25, 23);
            this.btnUnregisterDSOFramer.TabIndex = 11;
            this.btnUnregisterDSOFramer.Text = "U";
            this.btnUnregisterDSOFramer.UseVisualStyleBackColor = true;
            this.btnUnregisterDSOFramer.Click += new System.EventHandler(this.btnUnregisterDSOFramer_Click);
            // 
            // lbl_CommercialVersion
            // 
            this.lbl_CommercialVersion.AccessibleName = "UI";
            this.lbl_CommercialVersion.AutoSize = true;
            this.lbl_CommercialVersion.BackColor = System.Drawing.Color.Transparent;
            this.lbl_CommercialVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_CommercialVersion.ForeColor = System.Drawing.Color.DimGray;
            this.lbl_CommercialVersion.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_CommercialVersion.Location = new System.Drawing.Point(51, 292);
            this.lbl_CommercialVersion.Name = "lbl_CommercialVersion";
            this.lbl_CommercialVersion.Size = new System.Drawing.Size(181, 24);
            this.lbl_CommercialVersion.TabIndex = 12;
            this.lbl_CommercialVersion.Text = "Commercial Version";
            // 
            // lbl_BuildVersion
            // 
            this.lbl_BuildVersion.BackColor = System.Drawing.Color.Transparent;
            this.lbl_BuildVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_BuildVersion.ForeColor = System.Drawing.Color.DimGray;
            this.lbl_BuildVersion.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_BuildVersion.Location = new System.Drawing.Point(52, 314);
            this.lbl_BuildVersion.Name = "lbl_BuildVersion";
            this.lbl_BuildVersion.Size = new System.Drawing.Size(229, 32);
            this.lbl_BuildVersion.TabIndex = 13;
            this.lbl_BuildVersion.Text = "Build Version";
            // 
            // lblLog
            // 
            this.lblLog.BackColor = System.Drawing.Color.Transparent;
            this.lblLog.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblLog.Location = new System.Drawing.Point(31, 9);
            this.lblLog.Name = "lblLog";
            this.lblLog.Size = new System.Drawing.Size(360, 34);
            this.lblLog.TabIndex = 14;
            // 
            // btnInstallAll
            // 
            this.btnInstallAll.Location = new System.Drawing.Point(430, 198);
            this.btnInstallAll.Name = "btnInstallAll";
            this.btnInstallAll.Size = new System.Drawing.Size(122, 23);
            this.btnInstallAll.TabIndex = 17;
            this.btnInstallAll.Text = "Full installation";
            this.btnInstallAll.UseVisualStyleBackColor = true;
            this.btnInstallAll.Click += new System.EventHandler(this.btnInstallAll_Click);
            // 
            // btnInstallFramework
            // 
            this.btnInstallFramework.Location = new System.Drawing.Point(430, 90);
            this.btnInstallFramework.Name = "btnInstallFramework";
            this.btnInstallFramework.Size = new System.Drawing.Size(122, 22);
            this.btnInstallFramework.TabIndex = 18;
            this.btnInstallFramework.Text = "Install .Net Framework";
            this.btnInstallFramework.UseVisualStyleBackColor = true;
            this.btnInstallFramework.Click += new System.EventHandler(this.btnInstallFramework_Click);
            // 
            // btnUninstallFramework
            // 
            this.btnUninstallFramework.Location = new System.Drawing.Point(559, 89);
            this.btnUninstallFramework.Name = "btnUninstallFramework";
            this.btnUninstallFramework.Size = new System.Drawing.Size(24, 24);
            this.btnUninstallFramework.TabIndex = 19;
            this.btnUninstallFramework.Text = "U";
            this.btnUninstallFramework.UseVisualStyleBackColor = true;
            this.btnUninstallFramework.Click += new System.EventHandler(this.btnUninstallFramework_Click);
            // 
            // btnHotFix
            // 
            this.btnHotFix.Location = new System.Drawing.Point(430, 223);
            this.btnHotFix.Name = "btnHotFix";
            this.btnHotFix.Size = new System.Drawing.Size(122, 23);
            this.btnHotFix.TabIndex = 20;
            this.btnHotFix.Text = "HotFix Installation";
            this.btnHotFix.UseVisualStyleBackColor = true;
            // 
            // btnUnInstallHotFix
            // 
            this.btnUnInstallHotFix.Location = new System.Drawing.Point(558, 223);
            this.btnUnInstallHotFix.Name = "btnUnInstallHotFix";
            this.btnUnInstallHotFix.Size = new System.Drawing.Size(25, 23);
            this.btnUnInstallHotFix.TabIndex = 21;
            this.btnUnInstallHotFix.Text = "U";
            this.btnUnInstallHotFix.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.AutoSize = true;
            this.flowLayoutPanel3.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel3.Controls.Add(this.label1);
            this.flowLayoutPanel3.Location = new System.Drawing.Point(295, 402);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(346, 21);
            this.flowLayoutPanel3.TabIndex = 23;
            // 
            // label1
            // 
            this.label1.AccessibleDescription = "";
            this.label1.AccessibleName = "UI";
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.label1.ForeColor = System.Drawing.Color.DimGray;
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(283, 9);
            this.label1.TabIndex = 20;
            this.label1.Text = "© Lanvirio Health, Inc. 2015. Lanvirio is a trademark of Lanvirio Health";
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.AutoSize = true;
            this.flowLayoutPanel4.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel4.Controls.Add(this.label2);
            this.flowLayoutPanel4.Controls.Add(this.lblDisclaimerLink);
            this.flowLayoutPanel4.Controls.Add(this.label4);
            this.flowLayoutPanel4.Controls.Add(this.lblPrivacyLink);
            this.flowLayoutPanel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.flowLayoutPanel4.Location = new System.Drawing.Point(4, 402);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Size = new System.Drawing.Size(349, 21);
            this.flowLayoutPanel4.TabIndex = 22;
            // 
            // label2
            // 
            this.label2.AccessibleName = "UI";
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.label2.ForeColor = System.Drawing.Color.DimGray;
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(176, 9);
            this.label2.TabIndex = 1;
            this.label2.Text = "By using this software you agree to the terms of the";
            // 
            // lblDisclaimerLink
            // 
            this.lblDisclaimerLink.AccessibleName = "UI";
            this.lblDisclaimerLink.AutoSize = true;
            this.lblDisclaimerLink.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDisclaimerLink.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.lblDisclaimerLink.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblDisclaimerLink.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDisclaimerLink.Location = new System.Drawing.Point(176, 0);
            this.lblDisclaimerLink.Margin = new System.Windows.Forms.Padding(0);
            this.lblDisclaimerLink.Name = "lblDisclaimerLink";
            this.lblDisclaimerLink.Size = new System.Drawing.Size(41, 9);
            this.lblDisclaimerLink.TabIndex = 2;
            this.lblDisclaimerLink.Text = "disclaimer";
            this.lblDisclaimerLink.Click += new System.EventHandler(this.lblDisclaimerLink_Click);
            // 
            // label4
            // 
            this.label4.AccessibleName = "UI";
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.label4.ForeColor = System.Drawing.Color.DimGray;
            this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label4.Location = new System.Drawing.Point(217, 0);
            this.label4.Margin = new System.Windows.Forms.Padding(0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 9);
            this.label4.TabIndex = 3;
            this.label4.Text = "and";
            // 
            // lblPrivacyLink
            // 
            this.lblPrivacyLink.AccessibleName = "UI";
            this.lblPrivacyLink.AutoSize = true;
            this.lblPrivacyLink.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPrivacyLink.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.lblPrivacyLink.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblPrivacyLink.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPrivacyLink.Location = new System.Drawing.Point(234, 0);
            this.lblPrivacyLink.Margin = new System.Windows.Forms.Padding(0);
            this.lblPrivacyLink.Name = "lblPrivacyLink";
            this.lblPrivacyLink.Size = new System.Drawing.Size(54, 9);
            this.lblPrivacyLink.TabIndex = 4;
            this.lblPrivacyLink.Text = "privacy notice.";
            this.lblPrivacyLink.Click += new System.EventHandler(this.lblPrivacyLink_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::ElevatedRISInstaller.Properties.Resources.RIS_Splash_wo;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(640, 420);
            this.Controls.Add(this.txtLog);
            this.Controls.Add(this.flowLayoutPanel3);
            this.Controls.Add(this.flowLayoutPanel4);
            this.Controls.Add(this.btnUnInstallHotFix);
            this.Controls.Add(this.btnHotFix);
            this.Controls.Add(this.btnUninstallFramework);
            this.Controls.Add(this.btnInstallFramework);
            this.Controls.Add(this.btnInstallAll);
            this.Controls.Add(this.lblLog);
            this.Controls.Add(this.lbl_BuildVersion);
            this.Controls.Add(this.lbl_CommercialVersion);
            this.Controls.Add(this.btnUnregisterDSOFramer);
            this.Controls.Add(this.btnUninstallCrystal);
            this.Controls.Add(this.btnUninstallSpeech);
            this.Controls.Add(this.btnRegisterDSOFramer);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnUninstallRIS);
            this.Controls.Add(this.btnShowLog);
            this.Controls.Add(this.btnInstallCrystal);
            this.Controls.Add(this.btnInstallSM);
            this.Controls.Add(this.btnInstallRIS);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "RIS Client Installer";
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.flowLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion
        private System.Windows.Forms.Button btnInstallRIS;
        private System.Windows.Forms.Button btnInstallSM;
        private System.Windows.Forms.Button btnInstallCrystal;
        private System.Windows.Forms.TextBox txtLog;
        private System.Windows.Forms.Button btnShowLog;
        private System.Windows.Forms.Button btnUninstallRIS;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnRegisterDSOFramer;
        private System.Windows.Forms.Button btnUninstallSpeech;
        private System.Windows.Forms.Button btnUninstallCrystal;
        private System.Windows.Forms.Button btnUnregisterDSOFramer;
        public System.Windows.Forms.Label lbl_CommercialVersion;
        public System.Windows.Forms.Label lbl_BuildVersion;
        private System.Windows.Forms.Label lblLog;
        private System.Windows.Forms.Button btnInstallAll;
        private System.Windows.Forms.Button btnInstallFramework;
        private System.Windows.Forms.Button btnUninstallFramework;
        private System.Windows.Forms.Button btnHotFix;
        private System.Windows.Forms.Button btnUnInstallHotFix;
        public System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label lblDisclaimerLink;
        public System.Windows.Forms.Label label4;
        public System.Windows.Forms.Label lblPrivacyLink;
    }
}
