using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace nportcmd.UI.Panel
{
    public partial class SystemNotificationPanel
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.loginMessageLabel = new System.Windows.Forms.Label();
            this.loginFailMessageLabel = new System.Windows.Forms.Label();
            this.loginMessageTextBox = new System.Windows.Forms.TextBox();
            this.loginFailTextBox = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.loginMessageTextCountLabel = new System.Windows.Forms.Label();
            this.loginFailMessageTextCountLabel = new System.Windows.Forms.Label();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.validationMessageLabel = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(500, 584);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 85F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel5, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel4, 1, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(494, 461);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 4;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel5.Controls.Add(this.loginMessageLabel, 1, 1);
            this.tableLayoutPanel5.Controls.Add(this.loginFailMessageLabel, 1, 3);
            this.tableLayoutPanel5.Controls.Add(this.loginMessageTextBox, 3, 1);
            this.tableLayoutPanel5.Controls.Add(this.loginFailTextBox, 3, 3);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 5;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5.263158F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 42.10526F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5.263158F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 42.10526F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5.263158F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(413, 455);
            this.tableLayoutPanel5.TabIndex = 1;
            // 
            // loginMessageLabel
            // 
            this.loginMessageLabel.AutoSize = true;
            this.loginMessageLabel.Location = new System.Drawing.Point(23, 23);
            this.loginMessageLabel.Name = "loginMessageLabel";
            this.loginMessageLabel.Size = new System.Drawing.Size(100, 12);
            this.loginMessageLabel.TabIndex = 0;
            this.loginMessageLabel.Text = "Web Login Message";
            // 
            // loginFailMessageLabel
            // 
            this.loginFailMessageLabel.AutoSize = true;
            this.loginFailMessageLabel.Location = new System.Drawing.Point(23, 237);
            this.loginFailMessageLabel.Name = "loginFailMessageLabel";
            this.loginFailMessageLabel.Size = new System.Drawing.Size(95, 12);
            this.loginFailMessageLabel.TabIndex = 1;
            this.loginFailMessageLabel.Text = "Login Fail Message";
            // 
            // loginMessageTextBox
            // 
            this.loginMessageTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.loginMessageTextBox.Location = new System.Drawing.Point(166, 26);
            this.loginMessageTextBox.Multiline = true;
            this.loginMessageTextBox.Name = "loginMessageTextBox";
            this.loginMessageTextBox.Size = new System.Drawing.Size(244, 185);
            this.loginMessageTextBox.TabIndex = 2;
            this.loginMessageTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.loginMessageTextBox_KeyUp);
            // 
            // loginFailTextBox
            // 
            this.loginFailTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.loginFailTextBox.Location = new System.Drawing.Point(166, 240);
            this.loginFailTextBox.Multiline = true;
            this.loginFailTextBox.Name = "loginFailTextBox";
            this.loginFailTextBox.Size = new System.Drawing.Size(244, 185);
            this.loginFailTextBox.TabIndex = 3;
            this.loginFailTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.loginFailTextBox_KeyUp);
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel4.Controls.Add(this.loginMessageTextCountLabel, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.loginFailMessageTextCountLabel, 0, 5);
            this.tableLayoutPanel4.Location = new System.Drawing.Point(422, 3);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 7;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5.26F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 37F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5.11F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5.26F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 37F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5.11F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5.26F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(69, 455);
            this.tableLayoutPanel4.TabIndex = 2;
            // 
            // loginMessageTextCountLabel
            // 
            this.loginMessageTextCountLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.loginMessageTextCountLabel.AutoSize = true;
            this.loginMessageTextCountLabel.Location = new System.Drawing.Point(3, 202);
            this.loginMessageTextCountLabel.Name = "loginMessageTextCountLabel";
            this.loginMessageTextCountLabel.Size = new System.Drawing.Size(33, 12);
            this.loginMessageTextCountLabel.TabIndex = 0;
            this.loginMessageTextCountLabel.Text = "label4";
            // 
            // loginFailMessageTextCountLabel
            // 
            this.loginFailMessageTextCountLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.loginFailMessageTextCountLabel.AutoSize = true;
            this.loginFailMessageTextCountLabel.Location = new System.Drawing.Point(3, 416);
            this.loginFailMessageTextCountLabel.Name = "loginFailMessageTextCountLabel";
            this.loginFailMessageTextCountLabel.Size = new System.Drawing.Size(33, 12);
            this.loginFailMessageTextCountLabel.TabIndex = 1;
            this.loginFailMessageTextCountLabel.Text = "label5";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 90F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tableLayoutPanel3.Controls.Add(this.validationMessageLabel, 1, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 470);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(494, 111);
            this.tableLayoutPanel3.TabIndex = 1;
            // 
            // validationMessageLabel
            // 
            this.validationMessageLabel.AutoSize = true;
            this.validationMessageLabel.ForeColor = System.Drawing.Color.Red;
            this.validationMessageLabel.Location = new System.Drawing.Point(27, 0);
            this.validationMessageLabel.Name = "validationMessageLabel";
            this.validationMessageLabel.Size = new System.Drawing.Size(193, 12);
            this.validationMessageLabel.TabIndex = 0;
            this.validationMessageLabel.Text = "System notification messages must be set";
            // 
            // SystemNotificationPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "SystemNotificationPanel";
            this.Size = new System.Drawing.Size(506, 590);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
