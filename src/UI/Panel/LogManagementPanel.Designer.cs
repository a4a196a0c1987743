namespace nportcmd.UI.Panel
{
    partial class LogManagementPanel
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.sysLogServerLabel = new System.Windows.Forms.Label();
            this.sysLogFacilityLabel = new System.Windows.Forms.Label();
            this.warningLabel = new System.Windows.Forms.Label();
            this.sysLogServerTextBox = new System.Windows.Forms.TextBox();
            this.sysLogFacilityComboBox = new System.Windows.Forms.ComboBox();
            this.networkLogLabel = new System.Windows.Forms.Label();
            this.opmodeLabel = new System.Windows.Forms.Label();
            this.configLogLabel = new System.Windows.Forms.Label();
            this.sysLogLabel = new System.Windows.Forms.Label();
            this.CkbSysLogLocal = new System.Windows.Forms.CheckBox();
            this.CkbSysLogRemote = new System.Windows.Forms.CheckBox();
            this.sysLogSeverityLabel = new System.Windows.Forms.Label();
            this.sysLogSeverityComboBox = new System.Windows.Forms.ComboBox();
            this.CkbNetworkLogLocal = new System.Windows.Forms.CheckBox();
            this.CkbConfigLogLocal = new System.Windows.Forms.CheckBox();
            this.CkbOpModeLogLocal = new System.Windows.Forms.CheckBox();
            this.CkbNetworkLogRemote = new System.Windows.Forms.CheckBox();
            this.CkbConfigLogRemote = new System.Windows.Forms.CheckBox();
            this.CkbOpModeLogRemote = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 52F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6F));
            this.tableLayoutPanel1.Controls.Add(this.sysLogServerLabel, 1, 10);
            this.tableLayoutPanel1.Controls.Add(this.sysLogFacilityLabel, 1, 12);
            this.tableLayoutPanel1.Controls.Add(this.warningLabel, 1, 16);
            this.tableLayoutPanel1.Controls.Add(this.sysLogServerTextBox, 2, 10);
            this.tableLayoutPanel1.Controls.Add(this.sysLogFacilityComboBox, 2, 12);
            this.tableLayoutPanel1.Controls.Add(this.networkLogLabel, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.opmodeLabel, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.configLogLabel, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.sysLogLabel, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.CkbSysLogLocal, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.CkbSysLogRemote, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.sysLogSeverityLabel, 1, 14);
            this.tableLayoutPanel1.Controls.Add(this.sysLogSeverityComboBox, 2, 14);
            this.tableLayoutPanel1.Controls.Add(this.CkbNetworkLogLocal, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.CkbConfigLogLocal, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.CkbOpModeLogLocal, 2, 7);
            this.tableLayoutPanel1.Controls.Add(this.CkbNetworkLogRemote, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.CkbConfigLogRemote, 3, 5);
            this.tableLayoutPanel1.Controls.Add(this.CkbOpModeLogRemote, 3, 7);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 17;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 1.5F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 1.5F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 1.5F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 1.5F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 1.5F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 1.5F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 22F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(417, 389);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // sysLogServerLabel
            // 
            this.sysLogServerLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.sysLogServerLabel.AutoSize = true;
            this.sysLogServerLabel.Location = new System.Drawing.Point(28, 189);
            this.sysLogServerLabel.Name = "sysLogServerLabel";
            this.sysLogServerLabel.Size = new System.Drawing.Size(79, 12);
            this.sysLogServerLabel.TabIndex = 5;
            this.sysLogServerLabel.Text = "SYSLOG server";
            // 
            // sysLogFacilityLabel
            // 
            this.sysLogFacilityLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.sysLogFacilityLabel.AutoSize = true;
            this.sysLogFacilityLabel.Location = new System.Drawing.Point(28, 221);
            this.sysLogFacilityLabel.Name = "sysLogFacilityLabel";
            this.sysLogFacilityLabel.Size = new System.Drawing.Size(83, 12);
            this.sysLogFacilityLabel.TabIndex = 6;
            this.sysLogFacilityLabel.Text = "SYSLOG facility";
            // 
            // warningLabel
            // 
            this.warningLabel.AutoSize = true;
            this.warningLabel.ForeColor = System.Drawing.Color.Red;
            this.warningLabel.Location = new System.Drawing.Point(28, 296);
            this.warningLabel.Name = "warningLabel";
            this.warningLabel.Size = new System.Drawing.Size(199, 12);
            this.warningLabel.TabIndex = 15;
            this.warningLabel.Text = "System log or auto warning should be set.";
            // 
            // sysLogServerTextBox
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.sysLogServerTextBox, 2);
            this.sysLogServerTextBox.Location = new System.Drawing.Point(244, 185);
            this.sysLogServerTextBox.Name = "sysLogServerTextBox";
            this.sysLogServerTextBox.Size = new System.Drawing.Size(144, 22);
            this.sysLogServerTextBox.TabIndex = 19;
            this.sysLogServerTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SyslogServerTextBox_KeyUp);
            // 
            // sysLogFacilityComboBox
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.sysLogFacilityComboBox, 2);
            this.sysLogFacilityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sysLogFacilityComboBox.FormattingEnabled = true;
            this.sysLogFacilityComboBox.Items.AddRange(new object[] {
            "local use 0",
            "local use 1",
            "local use 2",
            "local use 3",
            "local use 4",
            "local use 5",
            "local use 6",
            "local use 7"});
            this.sysLogFacilityComboBox.Location = new System.Drawing.Point(244, 217);
            this.sysLogFacilityComboBox.Name = "sysLogFacilityComboBox";
            this.sysLogFacilityComboBox.Size = new System.Drawing.Size(144, 20);
            this.sysLogFacilityComboBox.TabIndex = 27;
            // 
            // networkLogLabel
            // 
            this.networkLogLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.networkLogLabel.AutoSize = true;
            this.networkLogLabel.Location = new System.Drawing.Point(28, 66);
            this.networkLogLabel.Name = "networkLogLabel";
            this.networkLogLabel.Size = new System.Drawing.Size(67, 12);
            this.networkLogLabel.TabIndex = 2;
            this.networkLogLabel.Text = "Network Log";
            // 
            // opmodeLabel
            // 
            this.opmodeLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.opmodeLabel.AutoSize = true;
            this.opmodeLabel.Location = new System.Drawing.Point(28, 130);
            this.opmodeLabel.Name = "opmodeLabel";
            this.opmodeLabel.Size = new System.Drawing.Size(68, 12);
            this.opmodeLabel.TabIndex = 1;
            this.opmodeLabel.Text = "OpMode Log";
            // 
            // configLogLabel
            // 
            this.configLogLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.configLogLabel.AutoSize = true;
            this.configLogLabel.Location = new System.Drawing.Point(28, 98);
            this.configLogLabel.Name = "configLogLabel";
            this.configLogLabel.Size = new System.Drawing.Size(60, 12);
            this.configLogLabel.TabIndex = 3;
            this.configLogLabel.Text = "Config Log";
            // 
            // sysLogLabel
            // 
            this.sysLogLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.sysLogLabel.AutoSize = true;
            this.sysLogLabel.Location = new System.Drawing.Point(28, 34);
            this.sysLogLabel.Name = "sysLogLabel";
            this.sysLogLabel.Size = new System.Drawing.Size(60, 12);
            this.sysLogLabel.TabIndex = 4;
            this.sysLogLabel.Text = "System Log";
            // 
            // CkbSysLogLocal
            // 
            this.CkbSysLogLocal.AutoSize = true;
            this.CkbSysLogLocal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CkbSysLogLocal.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CkbSysLogLocal.Location = new System.Drawing.Point(242, 28);
            this.CkbSysLogLocal.Margin = new System.Windows.Forms.Padding(1);
            this.CkbSysLogLocal.Name = "CkbSysLogLocal";
            this.CkbSysLogLocal.Size = new System.Drawing.Size(73, 25);
            this.CkbSysLogLocal.TabIndex = 32;
            this.CkbSysLogLocal.Text = "Local";
            this.CkbSysLogLocal.UseVisualStyleBackColor = true;
            // 
            // CkbSysLogRemote
            // 
            this.CkbSysLogRemote.AutoSize = true;
            this.CkbSysLogRemote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CkbSysLogRemote.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CkbSysLogRemote.Location = new System.Drawing.Point(317, 28);
            this.CkbSysLogRemote.Margin = new System.Windows.Forms.Padding(1);
            this.CkbSysLogRemote.Name = "CkbSysLogRemote";
            this.CkbSysLogRemote.Size = new System.Drawing.Size(73, 25);
            this.CkbSysLogRemote.TabIndex = 33;
            this.CkbSysLogRemote.Text = "Remote";
            this.CkbSysLogRemote.UseVisualStyleBackColor = true;
            // 
            // sysLogSeverityLabel
            // 
            this.sysLogSeverityLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.sysLogSeverityLabel.AutoSize = true;
            this.sysLogSeverityLabel.Location = new System.Drawing.Point(28, 253);
            this.sysLogSeverityLabel.Name = "sysLogSeverityLabel";
            this.sysLogSeverityLabel.Size = new System.Drawing.Size(87, 12);
            this.sysLogSeverityLabel.TabIndex = 8;
            this.sysLogSeverityLabel.Text = "SYSLOG severity";
            // 
            // sysLogSeverityComboBox
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.sysLogSeverityComboBox, 2);
            this.sysLogSeverityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sysLogSeverityComboBox.FormattingEnabled = true;
            this.sysLogSeverityComboBox.Items.AddRange(new object[] {
            "Emergency",
            "Alert",
            "Critical",
            "Error",
            "Warning",
            "Notice",
            "Informational",
            "Debug"});
            this.sysLogSeverityComboBox.Location = new System.Drawing.Point(244, 249);
            this.sysLogSeverityComboBox.Name = "sysLogSeverityComboBox";
            this.sysLogSeverityComboBox.Size = new System.Drawing.Size(144, 20);
            this.sysLogSeverityComboBox.TabIndex = 28;
            // 
            // CkbNetworkLogLocal
            // 
            this.CkbNetworkLogLocal.AutoSize = true;
            this.CkbNetworkLogLocal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CkbNetworkLogLocal.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CkbNetworkLogLocal.Location = new System.Drawing.Point(242, 60);
            this.CkbNetworkLogLocal.Margin = new System.Windows.Forms.Padding(1);
            this.CkbNetworkLogLocal.Name = "CkbNetworkLogLocal";
            this.CkbNetworkLogLocal.Size = new System.Drawing.Size(73, 25);
            this.CkbNetworkLogLocal.TabIndex = 34;
            this.CkbNetworkLogLocal.Text = "Local";
            this.CkbNetworkLogLocal.UseVisualStyleBackColor = true;
            // 
            // CkbConfigLogLocal
            // 
            this.CkbConfigLogLocal.AutoSize = true;
            this.CkbConfigLogLocal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CkbConfigLogLocal.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CkbConfigLogLocal.Location = new System.Drawing.Point(242, 92);
            this.CkbConfigLogLocal.Margin = new System.Windows.Forms.Padding(1);
            this.CkbConfigLogLocal.Name = "CkbConfigLogLocal";
            this.CkbConfigLogLocal.Size = new System.Drawing.Size(73, 25);
            this.CkbConfigLogLocal.TabIndex = 35;
            this.CkbConfigLogLocal.Text = "Local";
            this.CkbConfigLogLocal.UseVisualStyleBackColor = true;
            // 
            // CkbOpModeLogLocal
            // 
            this.CkbOpModeLogLocal.AutoSize = true;
            this.CkbOpModeLogLocal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CkbOpModeLogLocal.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CkbOpModeLogLocal.Location = new System.Drawing.Point(242, 124);
            this.CkbOpModeLogLocal.Margin = new System.Windows.Forms.Padding(1);
            this.CkbOpModeLogLocal.Name = "CkbOpModeLogLocal";
            this.CkbOpModeLogLocal.Size = new System.Drawing.Size(73, 25);
            this.CkbOpModeLogLocal.TabIndex = 36;
            this.CkbOpModeLogLocal.Text = "Local";
            this.CkbOpModeLogLocal.UseVisualStyleBackColor = true;
            // 
            // CkbNetworkLogRemote
            // 
            this.CkbNetworkLogRemote.AutoSize = true;
            this.CkbNetworkLogRemote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CkbNetworkLogRemote.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CkbNetworkLogRemote.Location = new System.Drawing.Point(317, 60);
            this.CkbNetworkLogRemote.Margin = new System.Windows.Forms.Padding(1);
            this.CkbNetworkLogRemote.Name = "CkbNetworkLogRemote";
            this.CkbNetworkLogRemote.Size = new System.Drawing.Size(73, 25);
            this.CkbNetworkLogRemote.TabIndex = 37;
            this.CkbNetworkLogRemote.Text = "Remote";
            this.CkbNetworkLogRemote.UseVisualStyleBackColor = true;
            // 
            // CkbConfigLogRemote
            // 
            this.CkbConfigLogRemote.AutoSize = true;
            this.CkbConfigLogRemote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CkbConfigLogRemote.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CkbConfigLogRemote.Location = new System.Drawing.Point(317, 92);
            this.CkbConfigLogRemote.Margin = new System.Windows.Forms.Padding(1);
            this.CkbConfigLogRemote.Name = "CkbConfigLogRemote";
            this.CkbConfigLogRemote.Size = new System.Drawing.Size(73, 25);
            this.CkbConfigLogRemote.TabIndex = 38;
            this.CkbConfigLogRemote.Text = "Remote";
            this.CkbConfigLogRemote.UseVisualStyleBackColor = true;
            // 
            // CkbOpModeLogRemote
            // 
            this.CkbOpModeLogRemote.AutoSize = true;
            this.CkbOpModeLogRemote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CkbOpModeLogRemote.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CkbOpModeLogRemote.Location = new System.Drawing.Point(317, 124);
            this.CkbOpModeLogRemote.Margin = new System.Windows.Forms.Padding(1);
            this.CkbOpModeLogRemote.Name = "CkbOpModeLogRemote";
            this.CkbOpModeLogRemote.Size = new System.Drawing.Size(73, 25);
            this.CkbOpModeLogRemote.TabIndex = 39;
            this.CkbOpModeLogRemote.Text = "Remote";
            this.CkbOpModeLogRemote.UseVisualStyleBackColor = true;
            // 
            // LogManagementPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "LogManagementPanel";
            this.Size = new System.Drawing.Size(417, 389);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label opmodeLabel;
        private System.Windows.Forms.Label networkLogLabel;
        private System.Windows.Forms.Label configLogLabel;
        private System.Windows.Forms.Label sysLogLabel;
        private System.Windows.Forms.Label sysLogServerLabel;
        private System.Windows.Forms.Label sysLogFacilityLabel;
        private System.Windows.Forms.Label sysLogSeverityLabel;
        private System.Windows.Forms.Label warningLabel;
        private System.Windows.Forms.TextBox sysLogServerTextBox;
        private System.Windows.Forms.ComboBox sysLogFacilityComboBox;
        private System.Windows.Forms.ComboBox sysLogSeverityComboBox;
        private System.Windows.Forms.CheckBox CkbSysLogLocal;
        private System.Windows.Forms.CheckBox CkbSysLogRemote;
        private System.Windows.Forms.CheckBox CkbNetworkLogLocal;
        private System.Windows.Forms.CheckBox CkbConfigLogLocal;
        private System.Windows.Forms.CheckBox CkbOpModeLogLocal;
        private System.Windows.Forms.CheckBox CkbNetworkLogRemote;
        private System.Windows.Forms.CheckBox CkbConfigLogRemote;
        private System.Windows.Forms.CheckBox CkbOpModeLogRemote;
    }
}
