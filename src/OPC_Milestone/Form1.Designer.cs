using System;
using System.Drawing;
using System.Windows.Forms;

using S4S_OPC_Library;

namespace OPC_Milestone
{
    partial class Form1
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.GUI_imageList_Tree_Icons = new System.Windows.Forms.ImageList(this.components);
            this.GUI_treeView = new System.Windows.Forms.TreeView();
            this.Type = new System.Windows.Forms.DataGridViewImageColumn();
            this.GUI_pictureBoxRefresh_TreeView = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.GUI_pictureBoxRefresh_TreeView)).BeginInit();
            this.SuspendLayout();
            // 
            // GUI_imageList_Tree_Icons
            // 
            this.GUI_imageList_Tree_Icons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("GUI_imageList_Tree_Icons.ImageStream")));
            this.GUI_imageList_Tree_Icons.TransparentColor = System.Drawing.Color.Transparent;
            this.GUI_imageList_Tree_Icons.Images.SetKeyName(0, "microphone-16.png");
            this.GUI_imageList_Tree_Icons.Images.SetKeyName(1, "speaker-16.png");
            this.GUI_imageList_Tree_Icons.Images.SetKeyName(2, "server-16.png");
            this.GUI_imageList_Tree_Icons.Images.SetKeyName(3, "light_connected.ico");
            this.GUI_imageList_Tree_Icons.Images.SetKeyName(4, "datacustompanelvzct.ico");
            this.GUI_imageList_Tree_Icons.Images.SetKeyName(5, "32px-Gnome-emblem-important.png");
            this.GUI_imageList_Tree_Icons.Images.SetKeyName(6, "Ok_32x32.ico");
            this.GUI_imageList_Tree_Icons.Images.SetKeyName(7, "camera-video-16.png");
            this.GUI_imageList_Tree_Icons.Images.SetKeyName(8, "Lock_Closed.ico");
            this.GUI_imageList_Tree_Icons.Images.SetKeyName(9, "Lock_Open.ico");
            this.GUI_imageList_Tree_Icons.Images.SetKeyName(10, "Ok_Red_32x32.ico");
            this.GUI_imageList_Tree_Icons.Images.SetKeyName(11, "box-16.png");
            // 
            // GUI_treeView
            // 
            this.GUI_treeView.BackColor = System.Drawing.Color.White;
            this.GUI_treeView.Location = new System.Drawing.Point(2, 130);
            this.GUI_treeView.Name = "GUI_treeView";
            this.GUI_treeView.Size = new System.Drawing.Size(271, 764);
            this.GUI_treeView.TabIndex = 11;
            this.GUI_treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.GUI_treeView_AfterSelect);
            this.GUI_treeView.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.GUI_treeView_AfterExpand);
            // 
            // Type
            // 
            this.Type.Name = "Type";
            this.Type.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // GUI_pictureBoxRefresh_TreeView
            // 
            this.GUI_pictureBoxRefresh_TreeView.BackColor = System.Drawing.Color.White;
            this.GUI_pictureBoxRefresh_TreeView.Image = ((System.Drawing.Image)(resources.GetObject("GUI_pictureBoxRefresh_TreeView.Image")));
            this.GUI_pictureBoxRefresh_TreeView.InitialImage = ((System.Drawing.Image)(resources.GetObject("GUI_pictureBoxRefresh_TreeView.InitialImage")));
            this.GUI_pictureBoxRefresh_TreeView.Location = new System.Drawing.Point(103, 345);
            this.GUI_pictureBoxRefresh_TreeView.Name = "GUI_pictureBoxRefresh_TreeView";
            this.GUI_pictureBoxRefresh_TreeView.Size = new System.Drawing.Size(64, 64);
            this.GUI_pictureBoxRefresh_TreeView.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.GUI_pictureBoxRefresh_TreeView.TabIndex = 12;
            this.GUI_pictureBoxRefresh_TreeView.TabStop = false;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(275, 896);
            this.Controls.Add(this.GUI_pictureBoxRefresh_TreeView);
            this.Controls.Add(this.GUI_treeView);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form1";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Milestone OPC Server";
            ((System.ComponentModel.ISupportInitialize)(this.GUI_pictureBoxRefresh_TreeView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ImageList GUI_imageList_Tree_Icons;
        private System.Windows.Forms.TreeView GUI_treeView;
        private System.Windows.Forms.DataGridViewImageColumn Type;
        private System.Windows.Forms.PictureBox GUI_pictureBoxRefresh_TreeView;
    }
}
