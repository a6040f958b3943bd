using System.ComponentModel;

namespace csFileMover
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.OldCS_loc = new System.Windows.Forms.ComboBox();
            this.OldCS_Loc_Browse = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.JobLoc = new System.Windows.Forms.ComboBox();
            this.JobLoc_Browse = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.StanLoc = new System.Windows.Forms.ComboBox();
            this.StanLoc_Browse = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.CCBLoc = new System.Windows.Forms.ComboBox();
            this.CCBLoc_Browse = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.StartCopy = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(369, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Start by selecting where the previous version of Cabinet Solutions is installed.";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(94, 38);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(91, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Previous location:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // OldCS_loc
            // 
            this.OldCS_loc.FormattingEnabled = true;
            this.OldCS_loc.Location = new System.Drawing.Point(191, 35);
            this.OldCS_loc.Name = "OldCS_loc";
            this.OldCS_loc.Size = new System.Drawing.Size(403, 21);
            this.OldCS_loc.TabIndex = 2;
            // 
            // OldCS_Loc_Browse
            // 
            this.OldCS_Loc_Browse.Location = new System.Drawing.Point(598, 35);
            this.OldCS_Loc_Browse.Name = "OldCS_Loc_Browse";
            this.OldCS_Loc_Browse.Size = new System.Drawing.Size(76, 21);
            this.OldCS_Loc_Browse.TabIndex = 3;
            this.OldCS_Loc_Browse.Text = "Browse";
            this.OldCS_Loc_Browse.UseVisualStyleBackColor = true;
            this.OldCS_Loc_Browse.Click += new System.EventHandler(this.OldCS_Loc_Browse_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 83);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(667, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "The Designer now saves your files into the Documents folder. That can be "
    + "changed later. Select where you\'d like the files moved to for now.";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(70, 113);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(115, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "New Job File Location:";
            // 
            // JobLoc
            // 
            this.JobLoc.FormattingEnabled = true;
            this.JobLoc.Location = new System.Drawing.Point(191, 109);
            this.JobLoc.Name = "JobLoc";
            this.JobLoc.Size = new System.Drawing.Size(403, 21);
            this.JobLoc.TabIndex = 6;
            // 
            // JobLoc_Browse
            // 
            this.JobLoc_Browse.Location = new System.Drawing.Point(599, 109);
            this.JobLoc_Browse.Name = "JobLoc_Browse";
            this.JobLoc_Browse.Size = new System.Drawing.Size(76, 21);
            this.JobLoc_Browse.TabIndex = 7;
            this.JobLoc_Browse.Text = "Browse";
            this.JobLoc_Browse.UseVisualStyleBackColor = true;
            this.JobLoc_Browse.Click += new System.EventHandler(this.JobLoc_Browse_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(39, 146);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(146, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "New Standards File Location:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // StanLoc
            // 
            this.StanLoc.FormattingEnabled = true;
            this.StanLoc.Location = new System.Drawing.Point(191, 143);
            this.StanLoc.Name = "StanLoc";
            this.StanLoc.Size = new System.Drawing.Size(403, 21);
            this.StanLoc.TabIndex = 9;
            // 
            // StanLoc_Browse
            // 
            this.StanLoc_Browse.Location = new System.Drawing.Point(599, 143);
            this.StanLoc_Browse.Name = "StanLoc_Browse";
            this.StanLoc_Browse.Size = new System.Drawing.Size(76, 21);
            this.StanLoc_Browse.TabIndex = 10;
            this.StanLoc_Browse.Text = "Browse";
            this.StanLoc_Browse.UseVisualStyleBackColor = true;
            this.StanLoc_Browse.Click += new System.EventHandler(this.StanLoc_Browse_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(13, 180);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(172, 13);
            this.label6.TabIndex = 11;
            this.label6.Text = "New Custom Cabinet File Location:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // CCBLoc
            // 
            this.CCBLoc.FormattingEnabled = true;
            this.CCBLoc.Location = new System.Drawing.Point(191, 177);
            this.CCBLoc.Name = "CCBLoc";
            this.CCBLoc.Size = new System.Drawing.Size(403, 21);
            this.CCBLoc.TabIndex = 12;
            // 
            // CCBLoc_Browse
            // 
            this.CCBLoc_Browse.Location = new System.Drawing.Point(599, 177);
            this.CCBLoc_Browse.Name = "CCBLoc_Browse";
            this.CCBLoc_Browse.Size = new System.Drawing.Size(75, 21);
            this.CCBLoc_Browse.TabIndex = 13;
            this.CCBLoc_Browse.Text = "Browse";
            this.CCBLoc_Browse.UseVisualStyleBackColor = true;
            this.CCBLoc_Browse.Click += new System.EventHandler(this.CCBLoc_Browse_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(5, 220);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(325, 13);
            this.label7.TabIndex = 14;
            this.label7.Text = "Final Step is to click on the copy button below to start the file copy. ";
            // 
            // StartCopy
            // 
            this.StartCopy.Location = new System.Drawing.Point(8, 239);
            this.StartCopy.Name = "StartCopy";
            this.StartCopy.Size = new System.Drawing.Size(667, 25);
            this.StartCopy.TabIndex = 15;
            this.StartCopy.Text = "Start Copy Process";
            this.StartCopy.UseVisualStyleBackColor = true;
            this.StartCopy.Click += new System.EventHandler(this.StartCopy_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(682, 273);
            this.Controls.Add(this.StartCopy);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.CCBLoc_Browse);
            this.Controls.Add(this.CCBLoc);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.StanLoc_Browse);
            this.Controls.Add(this.StanLoc);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.JobLoc_Browse);
            this.Controls.Add(this.JobLoc);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.OldCS_Loc_Browse);
            this.Controls.Add(this.OldCS_loc);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.Text = "Cabinet Solutions File Mover";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox OldCS_loc;
        private System.Windows.Forms.Button OldCS_Loc_Browse;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox JobLoc;
        private System.Windows.Forms.Button JobLoc_Browse;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox StanLoc;
        private System.Windows.Forms.Button StanLoc_Browse;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox CCBLoc;
        private System.Windows.Forms.Button CCBLoc_Browse;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button StartCopy;
    }
}
