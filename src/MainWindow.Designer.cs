namespace norrolor
{
    partial class MainWindow 
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
            this.Step1StartPanel = new System.Windows.Forms.Panel();
            this.SelectAppPanel = new System.Windows.Forms.Panel();
            this.DescriptionLinkLabel = new System.Windows.Forms.LinkLabel();
            this.AppVersionComboBox = new System.Windows.Forms.ComboBox();
            this.ButtonBack = new System.Windows.Forms.Button();
            this.ButtonNext = new System.Windows.Forms.Button();
            this.LabelSelectAppVersion = new System.Windows.Forms.Label();
            this.LabelLicenseText = new System.Windows.Forms.Label();
            this.ButtonOpenFileDialog = new System.Windows.Forms.Button();
            this.TextTargetPath = new System.Windows.Forms.TextBox();
            this.LabelSelaectTargetPath = new System.Windows.Forms.Label();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.ButtonStart = new System.Windows.Forms.Button();
            this.LabelWelcomeText = new System.Windows.Forms.Label();
            this.AgreementsLink = new System.Windows.Forms.LinkLabel();
            this.LicenseAcceptedCheckBox = new System.Windows.Forms.CheckBox();
            this.Step2Install = new System.Windows.Forms.Panel();
            this.LabelMainText = new System.Windows.Forms.Label();
            this.LabelSatus = new System.Windows.Forms.Label();
            this.ProgressBar = new System.Windows.Forms.ProgressBar();
            this.ButtonCanselDone = new System.Windows.Forms.Button();
            this.Step3FinishPanel = new System.Windows.Forms.Panel();
            this.ButtonExit = new System.Windows.Forms.Button();
            this.OpenInstallationFolderCheckBox = new System.Windows.Forms.CheckBox();
            this.LabelFinishText = new System.Windows.Forms.Label();
            this.Step1StartPanel.SuspendLayout();
            this.SelectAppPanel.SuspendLayout();
            this.Step2Install.SuspendLayout();
            this.Step3FinishPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // Step1StartPanel
            // 
            this.Step1StartPanel.Controls.Add(this.SelectAppPanel);
            this.Step1StartPanel.Controls.Add(this.LabelLicenseText);
            this.Step1StartPanel.Controls.Add(this.ButtonOpenFileDialog);
            this.Step1StartPanel.Controls.Add(this.TextTargetPath);
            this.Step1StartPanel.Controls.Add(this.LabelSelaectTargetPath);
            this.Step1StartPanel.Controls.Add(this.ButtonCancel);
            this.Step1StartPanel.Controls.Add(this.ButtonStart);
            this.Step1StartPanel.Controls.Add(this.LabelWelcomeText);
            this.Step1StartPanel.Controls.Add(this.AgreementsLink);
            this.Step1StartPanel.Controls.Add(this.LicenseAcceptedCheckBox);
            this.Step1StartPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Step1StartPanel.Enabled = false;
            this.Step1StartPanel.Location = new System.Drawing.Point(5, 5);
            this.Step1StartPanel.Name = "Step1StartPanel";
            this.Step1StartPanel.Size = new System.Drawing.Size(394, 106);
            this.Step1StartPanel.TabIndex = 0;
            this.Step1StartPanel.Visible = false;
            // 
            // SelectAppPanel
            // 
            this.SelectAppPanel.Controls.Add(this.DescriptionLinkLabel);
            this.SelectAppPanel.Controls.Add(this.AppVersionComboBox);
            this.SelectAppPanel.Controls.Add(this.ButtonBack);
            this.SelectAppPanel.Controls.Add(this.ButtonNext);
            this.SelectAppPanel.Controls.Add(this.LabelSelectAppVersion);
            this.SelectAppPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SelectAppPanel.Enabled = false;
            this.SelectAppPanel.Location = new System.Drawing.Point(0, 0);
            this.SelectAppPanel.Name = "SelectAppPanel";
            this.SelectAppPanel.Size = new System.Drawing.Size(394, 106);
            this.SelectAppPanel.TabIndex = 16;
            this.SelectAppPanel.Visible = false;
            // 
            // DescriptionLinkLabel
            // 
            this.DescriptionLinkLabel.LinkArea = new System.Windows.Forms.LinkArea(89, 9);
            this.DescriptionLinkLabel.Location = new System.Drawing.Point(3, 44);
            this.DescriptionLinkLabel.Name = "DescriptionLinkLabel";
            this.DescriptionLinkLabel.Size = new System.Drawing.Size(385, 36);
            this.DescriptionLinkLabel.TabIndex = 16;
            this.DescriptionLinkLabel.TabStop = true;
            this.DescriptionLinkLabel.Text = "WPF version, for slow PCs, best solution for the production lines on a production" +
    " floor.\r\n";
            this.DescriptionLinkLabel.UseCompatibleTextRendering = true;
            this.DescriptionLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.VersionDescriptionLinkClick);
            // 
            // AppVersionComboBox
            // 
            this.AppVersionComboBox.DisplayMember = "1";
            this.AppVersionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AppVersionComboBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.AppVersionComboBox.Items.AddRange(new object[] {
            "Glass Container - Forming Defects App (WPF)",
            "Glass Container - Forming Defects App (Unity)"});
            this.AppVersionComboBox.Location = new System.Drawing.Point(3, 16);
            this.AppVersionComboBox.MaxDropDownItems = 2;
            this.AppVersionComboBox.Name = "AppVersionComboBox";
            this.AppVersionComboBox.Size = new System.Drawing.Size(385, 21);
            this.AppVersionComboBox.TabIndex = 15;
            this.AppVersionComboBox.SelectedIndexChanged += new System.EventHandler(this.AppVersionChanged);
            // 
            // ButtonBack
            // 
            this.ButtonBack.Location = new System.Drawing.Point(238, 83);
            this.ButtonBack.Name = "ButtonBack";
            this.ButtonBack.Size = new System.Drawing.Size(75, 23);
            this.ButtonBack.TabIndex = 8;
            this.ButtonBack.Text = "< Back";
            this.ButtonBack.UseVisualStyleBackColor = true;
            this.ButtonBack.Click += new System.EventHandler(this.BackToStartButtonClick);
            // 
            // ButtonNext
            // 
            this.ButtonNext.Location = new System.Drawing.Point(319, 83);
            this.ButtonNext.Name = "ButtonNext";
            this.ButtonNext.Size = new System.Drawing.Size(75, 23);
            this.ButtonNext.TabIndex = 7;
            this.ButtonNext.Text = "Next >";
            this.ButtonNext.UseVisualStyleBackColor = true;
            this.ButtonNext.Click += new System.EventHandler(this.BeginDownloadButtonClick);
            // 
            // LabelSelectAppVersion
            // 
            this.LabelSelectAppVersion.AutoSize = true;
            this.LabelSelectAppVersion.Location = new System.Drawing.Point(0, 0);
            this.LabelSelectAppVersion.Name = "LabelSelectAppVersion";
            this.LabelSelectAppVersion.Size = new System.Drawing.Size(150, 13);
            this.LabelSelectAppVersion.TabIndex = 12;
            this.LabelSelectAppVersion.Text = "Please select the App version.";
            // 
            // LabelLicenseText
            // 
            this.LabelLicenseText.Location = new System.Drawing.Point(-3, 51);
            this.LabelLicenseText.Name = "LabelLicenseText";
            this.LabelLicenseText.Size = new System.Drawing.Size(258, 28);
            this.LabelLicenseText.TabIndex = 13;
            this.LabelLicenseText.Text = "Please review and accept the License Agreement before downloading and installing " +
    "the Glass App.";
            // 
            // ButtonOpenFileDialog
            // 
            this.ButtonOpenFileDialog.Location = new System.Drawing.Point(359, 28);
            this.ButtonOpenFileDialog.Name = "ButtonOpenFileDialog";
            this.ButtonOpenFileDialog.Size = new System.Drawing.Size(35, 20);
            this.ButtonOpenFileDialog.TabIndex = 11;
            this.ButtonOpenFileDialog.Text = "...";
            this.ButtonOpenFileDialog.UseVisualStyleBackColor = true;
            this.ButtonOpenFileDialog.Click += new System.EventHandler(this.ButtonOpenFileDialog_Click);
            // 
            // TextTargetPath
            // 
            this.TextTargetPath.Location = new System.Drawing.Point(0, 28);
            this.TextTargetPath.Name = "TextTargetPath";
            this.TextTargetPath.Size = new System.Drawing.Size(353, 20);
            this.TextTargetPath.TabIndex = 10;
            this.TextTargetPath.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextTargetPath_KeyDown);
            // 
            // LabelSelaectTargetPath
            // 
            this.LabelSelaectTargetPath.AutoSize = true;
            this.LabelSelaectTargetPath.Location = new System.Drawing.Point(0, 12);
            this.LabelSelaectTargetPath.Name = "LabelSelaectTargetPath";
            this.LabelSelaectTargetPath.Size = new System.Drawing.Size(103, 13);
            this.LabelSelaectTargetPath.TabIndex = 9;
            this.LabelSelaectTargetPath.Text = "Select a target path:";
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Location = new System.Drawing.Point(238, 83);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.ButtonCancel.TabIndex = 8;
            this.ButtonCancel.Text = "Exit";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // ButtonStart
            // 
            this.ButtonStart.Enabled = false;
            this.ButtonStart.Location = new System.Drawing.Point(319, 83);
            this.ButtonStart.Name = "ButtonStart";
            this.ButtonStart.Size = new System.Drawing.Size(75, 23);
            this.ButtonStart.TabIndex = 7;
            this.ButtonStart.Text = "Start >";
            this.ButtonStart.UseVisualStyleBackColor = true;
            this.ButtonStart.Click += new System.EventHandler(this.ButtonStart_Click);
            // 
            // LabelWelcomeText
            // 
            this.LabelWelcomeText.AutoSize = true;
            this.LabelWelcomeText.Location = new System.Drawing.Point(0, 0);
            this.LabelWelcomeText.Name = "LabelWelcomeText";
            this.LabelWelcomeText.Size = new System.Drawing.Size(360, 13);
            this.LabelWelcomeText.TabIndex = 12;
            this.LabelWelcomeText.Text = "Welcome to the Vitreo installer, it will install the Glass App on your computer.\r\n";
            // 
            // AgreementsLink
            // 
            this.AgreementsLink.AutoSize = true;
            this.AgreementsLink.Location = new System.Drawing.Point(135, 88);
            this.AgreementsLink.Name = "AgreementsLink";
            this.AgreementsLink.Size = new System.Drawing.Size(98, 13);
            this.AgreementsLink.TabIndex = 15;
            this.AgreementsLink.TabStop = true;
            this.AgreementsLink.Text = "License Agreement";
            this.AgreementsLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.AgreementsLink_LinkClicked);
            // 
            // LicenseAcceptedCheckBox
            // 
            this.LicenseAcceptedCheckBox.AutoSize = true;
            this.LicenseAcceptedCheckBox.Location = new System.Drawing.Point(0, 87);
            this.LicenseAcceptedCheckBox.Name = "LicenseAcceptedCheckBox";
            this.LicenseAcceptedCheckBox.Size = new System.Drawing.Size(141, 17);
            this.LicenseAcceptedCheckBox.TabIndex = 14;
            this.LicenseAcceptedCheckBox.Text = "I accept the terms of the";
            this.LicenseAcceptedCheckBox.UseVisualStyleBackColor = true;
            this.LicenseAcceptedCheckBox.CheckedChanged += new System.EventHandler(this.LicenseAcceptedCheckBox_CheckedChanged);
            // 
            // Step2Install
            // 
            this.Step2Install.Controls.Add(this.LabelMainText);
            this.Step2Install.Controls.Add(this.LabelSatus);
            this.Step2Install.Controls.Add(this.ProgressBar);
            this.Step2Install.Controls.Add(this.ButtonCanselDone);
            this.Step2Install.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Step2Install.Location = new System.Drawing.Point(5, 5);
            this.Step2Install.Name = "Step2Install";
            this.Step2Install.Size = new System.Drawing.Size(394, 106);
            this.Step2Install.TabIndex = 2;
            this.Step2Install.Visible = false;
            // 
            // LabelMainText
            // 
            this.LabelMainText.AutoSize = true;
            this.LabelMainText.Location = new System.Drawing.Point(0, 0);
            this.LabelMainText.Name = "LabelMainText";
            this.LabelMainText.Size = new System.Drawing.Size(64, 13);
            this.LabelMainText.TabIndex = 7;
            this.LabelMainText.Text = "Please wait.";
            // 
            // LabelSatus
            // 
            this.LabelSatus.AutoSize = true;
            this.LabelSatus.Location = new System.Drawing.Point(-3, 66);
            this.LabelSatus.Name = "LabelSatus";
            this.LabelSatus.Size = new System.Drawing.Size(78, 13);
            this.LabelSatus.TabIndex = 6;
            this.LabelSatus.Text = "Downloading...";
            // 
            // ProgressBar
            // 
            this.ProgressBar.Location = new System.Drawing.Point(0, 83);
            this.ProgressBar.Name = "ProgressBar";
            this.ProgressBar.Size = new System.Drawing.Size(313, 21);
            this.ProgressBar.TabIndex = 5;
            // 
            // ButtonCanselDone
            // 
            this.ButtonCanselDone.Location = new System.Drawing.Point(319, 83);
            this.ButtonCanselDone.Name = "ButtonCanselDone";
            this.ButtonCanselDone.Size = new System.Drawing.Size(75, 23);
            this.ButtonCanselDone.TabIndex = 4;
            this.ButtonCanselDone.Text = "Cancel";
            this.ButtonCanselDone.UseVisualStyleBackColor = true;
            this.ButtonCanselDone.Click += new System.EventHandler(this.ButtonCancelDone_Click);
            // 
            // Step3FinishPanel
            // 
            this.Step3FinishPanel.Controls.Add(this.ButtonExit);
            this.Step3FinishPanel.Controls.Add(this.OpenInstallationFolderCheckBox);
            this.Step3FinishPanel.Controls.Add(this.LabelFinishText);
            this.Step3FinishPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Step3FinishPanel.Location = new System.Drawing.Point(5, 5);
            this.Step3FinishPanel.Name = "Step3FinishPanel";
            this.Step3FinishPanel.Size = new System.Drawing.Size(394, 106);
            this.Step3FinishPanel.TabIndex = 3;
            this.Step3FinishPanel.Visible = false;
            // 
            // ButtonExit
            // 
            this.ButtonExit.Location = new System.Drawing.Point(319, 83);
            this.ButtonExit.Name = "ButtonExit";
            this.ButtonExit.Size = new System.Drawing.Size(75, 23);
            this.ButtonExit.TabIndex = 2;
            this.ButtonExit.Text = "Finish";
            this.ButtonExit.UseVisualStyleBackColor = true;
            this.ButtonExit.Click += new System.EventHandler(this.ButtonExit_Click);
            // 
            // OpenInstallationFolderCheckBox
            // 
            this.OpenInstallationFolderCheckBox.AutoSize = true;
            this.OpenInstallationFolderCheckBox.Checked = true;
            this.OpenInstallationFolderCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.OpenInstallationFolderCheckBox.Location = new System.Drawing.Point(0, 87);
            this.OpenInstallationFolderCheckBox.Name = "OpenInstallationFolderCheckBox";
            this.OpenInstallationFolderCheckBox.Size = new System.Drawing.Size(136, 17);
            this.OpenInstallationFolderCheckBox.TabIndex = 1;
            this.OpenInstallationFolderCheckBox.Text = "Open installation folder.";
            this.OpenInstallationFolderCheckBox.UseVisualStyleBackColor = true;
            // 
            // LabelFinishText
            // 
            this.LabelFinishText.AutoSize = true;
            this.LabelFinishText.Location = new System.Drawing.Point(0, 0);
            this.LabelFinishText.Name = "LabelFinishText";
            this.LabelFinishText.Size = new System.Drawing.Size(313, 13);
            this.LabelFinishText.TabIndex = 0;
            this.LabelFinishText.Text = "The Glass App has been successfully installed on your computer.";
            // 
            // MainWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(404, 116);
            this.Controls.Add(this.Step1StartPanel);
            this.Controls.Add(this.Step3FinishPanel);
            this.Controls.Add(this.Step2Install);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(420, 155);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(420, 155);
            this.Name = "MainWindow";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Vitreo Installer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainWindow_FormClosing);
            this.Load += new System.EventHandler(this.MainWindow_Load);
            this.Step1StartPanel.ResumeLayout(false);
            this.Step1StartPanel.PerformLayout();
            this.SelectAppPanel.ResumeLayout(false);
            this.SelectAppPanel.PerformLayout();
            this.Step2Install.ResumeLayout(false);
            this.Step2Install.PerformLayout();
            this.Step3FinishPanel.ResumeLayout(false);
            this.Step3FinishPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel Step1StartPanel;
        private System.Windows.Forms.Label LabelLicenseText;
        private System.Windows.Forms.Label LabelWelcomeText;
        private System.Windows.Forms.Button ButtonOpenFileDialog;
        private System.Windows.Forms.TextBox TextTargetPath;
        private System.Windows.Forms.Label LabelSelaectTargetPath;
        private System.Windows.Forms.Button ButtonCancel;
        private System.Windows.Forms.Button ButtonStart;
        private System.Windows.Forms.Panel Step2Install;
        private System.Windows.Forms.Label LabelMainText;
        private System.Windows.Forms.Label LabelSatus;
        private System.Windows.Forms.ProgressBar ProgressBar;
        private System.Windows.Forms.Button ButtonCanselDone;
        private System.Windows.Forms.Panel Step3FinishPanel;
        private System.Windows.Forms.Button ButtonExit;
        private System.Windows.Forms.CheckBox OpenInstallationFolderCheckBox;
        private System.Windows.Forms.Label LabelFinishText;
        private System.Windows.Forms.LinkLabel AgreementsLink;
        private System.Windows.Forms.CheckBox LicenseAcceptedCheckBox;
        private System.Windows.Forms.Panel SelectAppPanel;
        private System.Windows.Forms.Button ButtonBack;
        private System.Windows.Forms.Button ButtonNext;
        private System.Windows.Forms.Label LabelSelectAppVersion;
        private System.Windows.Forms.ComboBox AppVersionComboBox;
        private System.Windows.Forms.LinkLabel DescriptionLinkLabel;
    }
}
