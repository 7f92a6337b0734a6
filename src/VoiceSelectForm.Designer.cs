using System;
using System.ComponentModel;
using System.Drawing;
using System.Speech.Synthesis;
using System.Windows.Forms;

namespace EchoesValor2
{
    public partial class VoiceSelectForm : Form
    {
        #region Generated Code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never creates components, so it stays null and this branch is
            // skipped.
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
            this.label1 = new System.Windows.Forms.Label();
            this.okBtn = new System.Windows.Forms.Button();
            this.m1NameLbl = new System.Windows.Forms.Label();
            this.m2NameLbl = new System.Windows.Forms.Label();
            this.m3NameLbl = new System.Windows.Forms.Label();
            this.m4NameLbl = new System.Windows.Forms.Label();
            this.m1VoiceCb = new System.Windows.Forms.ComboBox();
            this.m2VoiceCb = new System.Windows.Forms.ComboBox();
            this.m3VoiceCb = new System.Windows.Forms.ComboBox();
            this.m4VoiceCb = new System.Windows.Forms.ComboBox();
            this.narratorCb = new System.Windows.Forms.ComboBox();
            this.narratorLbl = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(421, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(319, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Change Voices if Needed and Click OK";
            // 
            // okBtn
            // 
            this.okBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.okBtn.Location = new System.Drawing.Point(941, 404);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(97, 34);
            this.okBtn.TabIndex = 1;
            this.okBtn.Text = "OK";
            this.okBtn.UseVisualStyleBackColor = true;
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // m1NameLbl
            // 
            this.m1NameLbl.AutoSize = true;
            this.m1NameLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m1NameLbl.Location = new System.Drawing.Point(32, 84);
            this.m1NameLbl.Name = "m1NameLbl";
            this.m1NameLbl.Size = new System.Drawing.Size(19, 20);
            this.m1NameLbl.TabIndex = 2;
            this.m1NameLbl.Text = "1";
            // 
            // m2NameLbl
            // 
            this.m2NameLbl.AutoSize = true;
            this.m2NameLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m2NameLbl.Location = new System.Drawing.Point(32, 126);
            this.m2NameLbl.Name = "m2NameLbl";
            this.m2NameLbl.Size = new System.Drawing.Size(19, 20);
            this.m2NameLbl.TabIndex = 3;
            this.m2NameLbl.Text = "2";
            // 
            // m3NameLbl
            // 
            this.m3NameLbl.AutoSize = true;
            this.m3NameLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m3NameLbl.Location = new System.Drawing.Point(32, 170);
            this.m3NameLbl.Name = "m3NameLbl";
            this.m3NameLbl.Size = new System.Drawing.Size(19, 20);
            this.m3NameLbl.TabIndex = 4;
            this.m3NameLbl.Text = "3";
            // 
            // m4NameLbl
            // 
            this.m4NameLbl.AutoSize = true;
            this.m4NameLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m4NameLbl.Location = new System.Drawing.Point(32, 211);
            this.m4NameLbl.Name = "m4NameLbl";
            this.m4NameLbl.Size = new System.Drawing.Size(19, 20);
            this.m4NameLbl.TabIndex = 5;
            this.m4NameLbl.Text = "4";
            // 
            // m1VoiceCb
            // 
            this.m1VoiceCb.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m1VoiceCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m1VoiceCb.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m1VoiceCb.FormattingEnabled = true;
            this.m1VoiceCb.Location = new System.Drawing.Point(166, 78);
            this.m1VoiceCb.Name = "m1VoiceCb";
            this.m1VoiceCb.Size = new System.Drawing.Size(825, 32);
            this.m1VoiceCb.TabIndex = 6;
            // 
            // m2VoiceCb
            // 
            this.m2VoiceCb.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m2VoiceCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m2VoiceCb.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m2VoiceCb.FormattingEnabled = true;
            this.m2VoiceCb.Location = new System.Drawing.Point(166, 120);
            this.m2VoiceCb.Name = "m2VoiceCb";
            this.m2VoiceCb.Size = new System.Drawing.Size(825, 32);
            this.m2VoiceCb.TabIndex = 7;
            // 
            // m3VoiceCb
            // 
            this.m3VoiceCb.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m3VoiceCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m3VoiceCb.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m3VoiceCb.FormattingEnabled = true;
            this.m3VoiceCb.Location = new System.Drawing.Point(166, 164);
            this.m3VoiceCb.Name = "m3VoiceCb";
            this.m3VoiceCb.Size = new System.Drawing.Size(825, 32);
            this.m3VoiceCb.TabIndex = 8;
            // 
            // m4VoiceCb
            // 
            this.m4VoiceCb.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m4VoiceCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m4VoiceCb.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m4VoiceCb.FormattingEnabled = true;
            this.m4VoiceCb.Location = new System.Drawing.Point(166, 205);
            this.m4VoiceCb.Name = "m4VoiceCb";
            this.m4VoiceCb.Size = new System.Drawing.Size(825, 32);
            this.m4VoiceCb.TabIndex = 9;
            // 
            // narratorCb
            // 
            this.narratorCb.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.narratorCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.narratorCb.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.narratorCb.FormattingEnabled = true;
            this.narratorCb.Location = new System.Drawing.Point(166, 289);
            this.narratorCb.Name = "narratorCb";
            this.narratorCb.Size = new System.Drawing.Size(825, 32);
            this.narratorCb.TabIndex = 11;
            // 
            // narratorLbl
            // 
            this.narratorLbl.AutoSize = true;
            this.narratorLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.narratorLbl.Location = new System.Drawing.Point(32, 295);
            this.narratorLbl.Name = "narratorLbl";
            this.narratorLbl.Size = new System.Drawing.Size(21, 20);
            this.narratorLbl.TabIndex = 10;
            this.narratorLbl.Text = "N";
            // 
            // VoiceSelectForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1050, 450);
            this.Controls.Add(this.narratorCb);
            this.Controls.Add(this.narratorLbl);
            this.Controls.Add(this.m4VoiceCb);
            this.Controls.Add(this.m3VoiceCb);
            this.Controls.Add(this.m2VoiceCb);
            this.Controls.Add(this.m1VoiceCb);
            this.Controls.Add(this.m4NameLbl);
            this.Controls.Add(this.m3NameLbl);
            this.Controls.Add(this.m2NameLbl);
            this.Controls.Add(this.m1NameLbl);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.label1);
            this.Name = "VoiceSelectForm";
            this.Text = "VoiceSelectForm";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #endregion

        #region Local Variables

        private System.ComponentModel.IContainer components;
        private Label label1;
        private Button okBtn;
        private Label m1NameLbl;
        private Label m2NameLbl;
        private Label m3NameLbl;
        private Label m4NameLbl;
        /// <summary>
        /// All voice combos use DropDownList, so the user cannot type a value; SelectedIndex is
        /// always a voice, "No Voice", or -1.
        /// </summary>
        private ComboBox m1VoiceCb;
        private ComboBox m2VoiceCb;
        private ComboBox m3VoiceCb;
        private ComboBox m4VoiceCb;
        private ComboBox narratorCb;
        private Label narratorLbl;
        #endregion
    }
}
