namespace PortableAppLauncher {
    partial class StartForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.topPanel = new System.Windows.Forms.Panel();
            this.filterTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.refreshSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.helpSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.appRootSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.listView = new System.Windows.Forms.ListView();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.helpLabel = new System.Windows.Forms.Label();
            this.homePageLinkLabel = new System.Windows.Forms.LinkLabel();
            this.topPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.filterTextEdit);
            this.topPanel.Controls.Add(this.refreshSimpleButton);
            this.topPanel.Controls.Add(this.helpSimpleButton);
            this.topPanel.Controls.Add(this.appRootSimpleButton);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.Name = "topPanel";
            this.topPanel.Padding = new System.Windows.Forms.Padding(6);
            this.topPanel.Size = new System.Drawing.Size(584, 42);
            this.topPanel.TabIndex = 0;
            // 
            // filterTextEdit
            // 
            this.filterTextEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.filterTextEdit.Name = "filterTextEdit";
            this.filterTextEdit.TabIndex = 0;
            // 
            // refreshSimpleButton
            // 
            this.refreshSimpleButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.refreshSimpleButton.ImageOptions.SvgImage = global::PortableAppLauncher.Properties.Resources.sync_alt_solid;
            this.refreshSimpleButton.Name = "refreshSimpleButton";
            this.refreshSimpleButton.Size = new System.Drawing.Size(90, 30);
            this.refreshSimpleButton.TabIndex = 1;
            this.refreshSimpleButton.Text = "Refresh";
            this.refreshSimpleButton.Click += new System.EventHandler(this.refreshSimpleButton_Click);
            // 
            // helpSimpleButton
            // 
            this.helpSimpleButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.helpSimpleButton.ImageOptions.Image = global::PortableAppLauncher.Properties.Resources.Help;
            this.helpSimpleButton.Name = "helpSimpleButton";
            this.helpSimpleButton.Size = new System.Drawing.Size(90, 30);
            this.helpSimpleButton.TabIndex = 2;
            this.helpSimpleButton.Text = "Help";
            this.helpSimpleButton.Click += new System.EventHandler(this.helpSimpleButton_Click);
            // 
            // appRootSimpleButton
            // 
            this.appRootSimpleButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.appRootSimpleButton.Name = "appRootSimpleButton";
            this.appRootSimpleButton.Size = new System.Drawing.Size(110, 30);
            this.appRootSimpleButton.TabIndex = 3;
            this.appRootSimpleButton.Text = "App Root...";
            this.appRootSimpleButton.Click += new System.EventHandler(this.appRootSimpleButton_Click);
            // 
            // listView
            // 
            this.listView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView.LargeImageList = this.imageList;
            this.listView.MultiSelect = false;
            this.listView.Name = "listView";
            this.listView.TabIndex = 1;
            this.listView.ItemActivate += new System.EventHandler(this.listView_ItemActivate);
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList.ImageSize = new System.Drawing.Size(32, 32);
            // 
            // helpLabel
            // 
            this.helpLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.helpLabel.Name = "helpLabel";
            this.helpLabel.Padding = new System.Windows.Forms.Padding(6);
            this.helpLabel.Size = new System.Drawing.Size(584, 100);
            this.helpLabel.TabIndex = 2;
            this.helpLabel.Text = "Put each portable app in a folder of its own under the app root.\r\n" +
                "Type in the box above to keep only the apps whose names contain it.\r\n" +
                "Double-click an app to start it.\r\n" +
                "Hold Shift while the launcher starts for the default window layout.";
            // 
            // homePageLinkLabel
            // 
            this.homePageLinkLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.homePageLinkLabel.Name = "homePageLinkLabel";
            this.homePageLinkLabel.Size = new System.Drawing.Size(584, 26);
            this.homePageLinkLabel.TabIndex = 3;
            this.homePageLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.homePageLinkLabel_LinkClicked);
            // 
            // StartForm
            // 
            this.ClientSize = new System.Drawing.Size(584, 461);
            this.Controls.Add(this.listView);
            this.Controls.Add(this.helpLabel);
            this.Controls.Add(this.homePageLinkLabel);
            this.Controls.Add(this.topPanel);
            this.Name = "StartForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.StartForm_FormClosing);
            this.Load += new System.EventHandler(this.StartForm_Load);
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel topPanel;
        internal DevExpress.XtraEditors.TextEdit filterTextEdit;
        private DevExpress.XtraEditors.SimpleButton refreshSimpleButton;
        private DevExpress.XtraEditors.SimpleButton helpSimpleButton;
        private DevExpress.XtraEditors.SimpleButton appRootSimpleButton;
        internal System.Windows.Forms.ListView listView;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.Label helpLabel;
        private System.Windows.Forms.LinkLabel homePageLinkLabel;
    }
}
