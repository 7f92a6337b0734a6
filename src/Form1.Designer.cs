using System.Windows.Forms;

namespace EchoesValor2
{
    public partial class Form1 : Form
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.storyRtb = new System.Windows.Forms.RichTextBox();
            this.speakerCb = new System.Windows.Forms.ComboBox();
            this.lineTb = new System.Windows.Forms.TextBox();
            this.sayBtn = new System.Windows.Forms.Button();
            this.voicesBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // storyRtb
            // 
            this.storyRtb.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.storyRtb.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.storyRtb.Location = new System.Drawing.Point(12, 12);
            this.storyRtb.Name = "storyRtb";
            this.storyRtb.ReadOnly = true;
            this.storyRtb.Size = new System.Drawing.Size(776, 380);
            this.storyRtb.TabIndex = 0;
            this.storyRtb.Text = "";
            // 
            // speakerCb
            // 
            this.speakerCb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.speakerCb.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.speakerCb.Location = new System.Drawing.Point(12, 404);
            this.speakerCb.Name = "speakerCb";
            this.speakerCb.Size = new System.Drawing.Size(140, 28);
            this.speakerCb.TabIndex = 1;
            // 
            // lineTb
            // 
            this.lineTb.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lineTb.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lineTb.Location = new System.Drawing.Point(160, 404);
            this.lineTb.Name = "lineTb";
            this.lineTb.Size = new System.Drawing.Size(440, 26);
            this.lineTb.TabIndex = 2;
            // 
            // sayBtn
            // 
            this.sayBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sayBtn.Location = new System.Drawing.Point(608, 402);
            this.sayBtn.Name = "sayBtn";
            this.sayBtn.Size = new System.Drawing.Size(85, 30);
            this.sayBtn.TabIndex = 3;
            this.sayBtn.Text = "Say";
            this.sayBtn.Click += new System.EventHandler(this.sayBtn_Click);
            // 
            // voicesBtn
            // 
            this.voicesBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.voicesBtn.Location = new System.Drawing.Point(703, 402);
            this.voicesBtn.Name = "voicesBtn";
            this.voicesBtn.Size = new System.Drawing.Size(85, 30);
            this.voicesBtn.TabIndex = 4;
            this.voicesBtn.Text = "Voices";
            this.voicesBtn.Click += new System.EventHandler(this.voicesBtn_Click);
            // 
            // Form1
            // 
            this.ClientSize = new System.Drawing.Size(800, 444);
            this.Controls.Add(this.storyRtb);
            this.Controls.Add(this.speakerCb);
            this.Controls.Add(this.lineTb);
            this.Controls.Add(this.sayBtn);
            this.Controls.Add(this.voicesBtn);
            this.Name = "Form1";
            this.Text = "EchoesValor2";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private RichTextBox storyRtb;
        private ComboBox speakerCb;
        private TextBox lineTb;
        private Button sayBtn;
        private Button voicesBtn;
    }
}
