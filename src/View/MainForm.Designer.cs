namespace uPodcast.View
{
    partial class MainForm
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.AddFeedBtn = new System.Windows.Forms.Button();
            this.RefreshBtn = new System.Windows.Forms.Button();
            this.DeleteBtn = new System.Windows.Forms.Button();
            this.SaveBtn = new System.Windows.Forms.Button();
            this.DownloadBtn = new System.Windows.Forms.Button();
            this.StopBtn = new System.Windows.Forms.Button();
            this.OpenFolderBtn = new System.Windows.Forms.Button();
            this.FolderBtn = new System.Windows.Forms.Button();
            this.lvFeeds = new uPodcast.View.ObservableListView();
            this.colFeedName = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.lvEpisodes = new uPodcast.View.ObservableListView();
            this.colEpisodeName = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colStatus = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.SuspendLayout();
            //
            // AddFeedBtn
            //
            this.AddFeedBtn.Location = new System.Drawing.Point(12, 12);
            this.AddFeedBtn.Name = "AddFeedBtn";
            this.AddFeedBtn.Size = new System.Drawing.Size(91, 23);
            this.AddFeedBtn.TabIndex = 0;
            this.AddFeedBtn.Text = "Add feed...";
            this.AddFeedBtn.UseVisualStyleBackColor = true;
            this.AddFeedBtn.Click += new System.EventHandler(this.AddFeedBtn_Click);
            //
            // RefreshBtn
            //
            this.RefreshBtn.Location = new System.Drawing.Point(109, 12);
            this.RefreshBtn.Name = "RefreshBtn";
            this.RefreshBtn.Size = new System.Drawing.Size(91, 23);
            this.RefreshBtn.TabIndex = 1;
            this.RefreshBtn.Text = "Refresh";
            this.RefreshBtn.UseVisualStyleBackColor = true;
            this.RefreshBtn.Click += new System.EventHandler(this.RefreshBtn_Click);
            //
            // DeleteBtn
            //
            this.DeleteBtn.Location = new System.Drawing.Point(206, 12);
            this.DeleteBtn.Name = "DeleteBtn";
            this.DeleteBtn.Size = new System.Drawing.Size(91, 23);
            this.DeleteBtn.TabIndex = 2;
            this.DeleteBtn.Text = "Delete";
            this.DeleteBtn.UseVisualStyleBackColor = true;
            this.DeleteBtn.Click += new System.EventHandler(this.DeleteBtn_Click);
            //
            // SaveBtn
            //
            this.SaveBtn.Location = new System.Drawing.Point(303, 12);
            this.SaveBtn.Name = "SaveBtn";
            this.SaveBtn.Size = new System.Drawing.Size(91, 23);
            this.SaveBtn.TabIndex = 3;
            this.SaveBtn.Text = "Save";
            this.SaveBtn.UseVisualStyleBackColor = true;
            this.SaveBtn.Click += new System.EventHandler(this.SaveBtn_Click);
            //
            // DownloadBtn
            //
            this.DownloadBtn.Location = new System.Drawing.Point(400, 12);
            this.DownloadBtn.Name = "DownloadBtn";
            this.DownloadBtn.Size = new System.Drawing.Size(91, 23);
            this.DownloadBtn.TabIndex = 4;
            this.DownloadBtn.Text = "Download";
            this.DownloadBtn.UseVisualStyleBackColor = true;
            this.DownloadBtn.Click += new System.EventHandler(this.DownloadBtn_Click);
            //
            // StopBtn
            //
            this.StopBtn.Location = new System.Drawing.Point(497, 12);
            this.StopBtn.Name = "StopBtn";
            this.StopBtn.Size = new System.Drawing.Size(91, 23);
            this.StopBtn.TabIndex = 5;
            this.StopBtn.Text = "Stop";
            this.StopBtn.UseVisualStyleBackColor = true;
            this.StopBtn.Click += new System.EventHandler(this.StopBtn_Click);
            //
            // OpenFolderBtn
            //
            this.OpenFolderBtn.Location = new System.Drawing.Point(594, 12);
            this.OpenFolderBtn.Name = "OpenFolderBtn";
            this.OpenFolderBtn.Size = new System.Drawing.Size(91, 23);
            this.OpenFolderBtn.TabIndex = 6;
            this.OpenFolderBtn.Text = "Open folder";
            this.OpenFolderBtn.UseVisualStyleBackColor = true;
            this.OpenFolderBtn.Click += new System.EventHandler(this.OpenFolderBtn_Click);
            //
            // FolderBtn
            //
            this.FolderBtn.Location = new System.Drawing.Point(691, 12);
            this.FolderBtn.Name = "FolderBtn";
            this.FolderBtn.Size = new System.Drawing.Size(91, 23);
            this.FolderBtn.TabIndex = 7;
            this.FolderBtn.Text = "Folder...";
            this.FolderBtn.UseVisualStyleBackColor = true;
            this.FolderBtn.Click += new System.EventHandler(this.FolderBtn_Click);
            //
            // lvFeeds
            //
            this.lvFeeds.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lvFeeds.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colFeedName});
            this.lvFeeds.FullRowSelect = true;
            this.lvFeeds.HideSelection = false;
            this.lvFeeds.Location = new System.Drawing.Point(12, 45);
            this.lvFeeds.MultiSelect = false;
            this.lvFeeds.Name = "lvFeeds";
            this.lvFeeds.Size = new System.Drawing.Size(250, 400);
            this.lvFeeds.TabIndex = 8;
            this.lvFeeds.UseCompatibleStateImageBehavior = false;
            this.lvFeeds.View = System.Windows.Forms.View.Details;
            this.lvFeeds.SelectedIndexChanged += new System.EventHandler(this.lvFeeds_SelectedIndexChanged);
            //
            // colFeedName
            //
            this.colFeedName.Text = "Feed";
            this.colFeedName.Width = 230;
            //
            // lvEpisodes
            //
            this.lvEpisodes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvEpisodes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colEpisodeName,
            this.colStatus});
            this.lvEpisodes.FullRowSelect = true;
            this.lvEpisodes.HideSelection = false;
            this.lvEpisodes.Location = new System.Drawing.Point(268, 45);
            this.lvEpisodes.MultiSelect = false;
            this.lvEpisodes.Name = "lvEpisodes";
            this.lvEpisodes.Size = new System.Drawing.Size(520, 400);
            this.lvEpisodes.TabIndex = 9;
            this.lvEpisodes.UseCompatibleStateImageBehavior = false;
            this.lvEpisodes.View = System.Windows.Forms.View.Details;
            //
            // colEpisodeName
            //
            this.colEpisodeName.Text = "Episode";
            this.colEpisodeName.Width = 380;
            //
            // colStatus
            //
            this.colStatus.Text = "Status";
            this.colStatus.Width = 120;
            //
            // MainForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 457);
            this.Controls.Add(this.lvEpisodes);
            this.Controls.Add(this.lvFeeds);
            this.Controls.Add(this.FolderBtn);
            this.Controls.Add(this.OpenFolderBtn);
            this.Controls.Add(this.StopBtn);
            this.Controls.Add(this.DownloadBtn);
            this.Controls.Add(this.SaveBtn);
            this.Controls.Add(this.DeleteBtn);
            this.Controls.Add(this.RefreshBtn);
            this.Controls.Add(this.AddFeedBtn);
            this.Name = "MainForm";
            this.Text = "uPodcast";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button AddFeedBtn;
        private System.Windows.Forms.Button RefreshBtn;
        private System.Windows.Forms.Button DeleteBtn;
        private System.Windows.Forms.Button SaveBtn;
        private System.Windows.Forms.Button DownloadBtn;
        private System.Windows.Forms.Button StopBtn;
        private System.Windows.Forms.Button OpenFolderBtn;
        private System.Windows.Forms.Button FolderBtn;
        private ObservableListView lvFeeds;
        private System.Windows.Forms.ColumnHeader colFeedName;
        private ObservableListView lvEpisodes;
        private System.Windows.Forms.ColumnHeader colEpisodeName;
        private System.Windows.Forms.ColumnHeader colStatus;
    }
}
