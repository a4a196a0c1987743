using System.ComponentModel;
using System.Windows.Forms;

namespace nportcmd.UI.Panel
{
    partial class ConsoleSettingPanel
    {
        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private CheckBox enableHttpCheckBox;
        private CheckBox enableHttpsCheckBox;
        private CheckBox enableTelnetCheckBox;
        private CheckBox snmpV2CheckBox;
        private CheckBox snmpV3CheckBox;
        private TableLayoutPanel tableLayoutPanel3;
        private Label validationMessageLabel;
        private CheckBox enableSSHCheckBox;
        private CheckBox snmpV1CheckBox;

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
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.enableHttpCheckBox = new CheckBox();
            this.enableHttpsCheckBox = new CheckBox();
            this.enableTelnetCheckBox = new CheckBox();
            this.enableSSHCheckBox = new CheckBox();
            this.snmpV1CheckBox = new CheckBox();
            this.snmpV2CheckBox = new CheckBox();
            this.snmpV3CheckBox = new CheckBox();
            this.validationMessageLabel = new Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 70F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 30F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(442, 414);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 6;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100 / (float)19));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10 * 100 / (float)19));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100 / (float)19));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 3 * 100 / (float)19));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 3 * 100 / (float)19));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100 / (float)19));
            this.tableLayoutPanel2.Controls.Add(this.enableHttpCheckBox, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.enableHttpsCheckBox, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.enableTelnetCheckBox, 1, 5);
            this.tableLayoutPanel2.Controls.Add(this.snmpV3CheckBox, 1, 13);
            this.tableLayoutPanel2.Controls.Add(this.snmpV2CheckBox, 1, 11);
            this.tableLayoutPanel2.Controls.Add(this.enableSSHCheckBox, 1, 7);
            this.tableLayoutPanel2.Controls.Add(this.snmpV1CheckBox, 1, 9);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 17;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100 / (float)19));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 2 * 100 / (float)19));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100 / (float)19));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 2 * 100 / (float)19));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100 / (float)19));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 2 * 100 / (float)19));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100 / (float)19));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 2 * 100 / (float)19));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100 / (float)19));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 2 * 100 / (float)19));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100 / (float)19));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 2 * 100 / (float)19));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100 / (float)19));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(436, 283);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // enableHttpCheckBox
            // 
            this.enableHttpCheckBox.AutoSize = true;
            this.enableHttpCheckBox.Location = new System.Drawing.Point(25, 13);
            this.enableHttpCheckBox.Name = "enableHttpCheckBox";
            this.enableHttpCheckBox.Size = new System.Drawing.Size(143, 15);
            this.enableHttpCheckBox.TabIndex = 0;
            this.enableHttpCheckBox.Text = "Redirect HTTP to HTTPS";
            this.enableHttpCheckBox.UseVisualStyleBackColor = true;
            // 
            // enableHttpsCheckBox
            // 
            this.enableHttpsCheckBox.AutoSize = true;
            this.enableHttpsCheckBox.Location = new System.Drawing.Point(25, 44);
            this.enableHttpsCheckBox.Name = "enableHttpsCheckBox";
            this.enableHttpsCheckBox.Size = new System.Drawing.Size(93, 15);
            this.enableHttpsCheckBox.TabIndex = 1;
            this.enableHttpsCheckBox.Text = "Enable HTTPS";
            this.enableHttpsCheckBox.UseVisualStyleBackColor = true;
            // 
            // enableTelnetCheckBox
            // 
            this.enableTelnetCheckBox.AutoSize = true;
            this.enableTelnetCheckBox.Location = new System.Drawing.Point(25, 75);
            this.enableTelnetCheckBox.Name = "enableTelnetCheckBox";
            this.enableTelnetCheckBox.Size = new System.Drawing.Size(88, 15);
            this.enableTelnetCheckBox.TabIndex = 2;
            this.enableTelnetCheckBox.Text = "Enable Telnet";
            this.enableTelnetCheckBox.UseVisualStyleBackColor = true;
            // 
            // enableSSHCheckBox
            // 
            this.enableSSHCheckBox.AutoSize = true;
            this.enableSSHCheckBox.Location = new System.Drawing.Point(25, 106);
            this.enableSSHCheckBox.Name = "enableSSHCheckBox";
            this.enableSSHCheckBox.Size = new System.Drawing.Size(79, 15);
            this.enableSSHCheckBox.TabIndex = 8;
            this.enableSSHCheckBox.Text = "Enable SSH";
            this.enableSSHCheckBox.UseVisualStyleBackColor = true;
            // 
            // snmpV1CheckBox
            // 
            this.snmpV1CheckBox.AutoSize = true;
            this.snmpV1CheckBox.Location = new System.Drawing.Point(25, 137);
            this.snmpV1CheckBox.Name = "snmpV1CheckBox";
            this.snmpV1CheckBox.Size = new System.Drawing.Size(69, 15);
            this.snmpV1CheckBox.TabIndex = 9;
            this.snmpV1CheckBox.Text = "SNMP v1";
            this.snmpV1CheckBox.UseVisualStyleBackColor = true;
            // 
            // snmpV2CheckBox
            // 
            this.snmpV2CheckBox.AutoSize = true;
            this.snmpV2CheckBox.Location = new System.Drawing.Point(25, 168);
            this.snmpV2CheckBox.Name = "snmpV2CheckBox";
            this.snmpV2CheckBox.Size = new System.Drawing.Size(69, 15);
            this.snmpV2CheckBox.TabIndex = 3;
            this.snmpV2CheckBox.Text = "SNMP v2";
            this.snmpV2CheckBox.UseVisualStyleBackColor = true;
            // 
            // snmpV3CheckBox
            // 
            this.snmpV3CheckBox.AutoSize = true;
            this.snmpV3CheckBox.Location = new System.Drawing.Point(25, 199);
            this.snmpV3CheckBox.Name = "snmpV3CheckBox";
            this.snmpV3CheckBox.Size = new System.Drawing.Size(69, 14);
            this.snmpV3CheckBox.TabIndex = 4;
            this.snmpV3CheckBox.Text = "SNMP v3";
            this.snmpV3CheckBox.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 5F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 90F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 5F));
            this.tableLayoutPanel3.Controls.Add(this.validationMessageLabel, 1, 0);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 292);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(436, 119);
            this.tableLayoutPanel3.TabIndex = 1;
            // 
            // validationMessageLabel
            // 
            this.validationMessageLabel.AutoSize = true;
            this.validationMessageLabel.BackColor = System.Drawing.SystemColors.Control;
            this.validationMessageLabel.ForeColor = System.Drawing.Color.Crimson;
            this.validationMessageLabel.Location = new System.Drawing.Point(24, 0);
            this.validationMessageLabel.Name = "validationMessageLabel";
            this.validationMessageLabel.Size = new System.Drawing.Size(186, 12);
            this.validationMessageLabel.TabIndex = 0;
            this.validationMessageLabel.Text = "Unencrypted interfaces must be closed.";
            // 
            // ConsoleSettingPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ConsoleSettingPanel";
            this.Size = new System.Drawing.Size(448, 420);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
