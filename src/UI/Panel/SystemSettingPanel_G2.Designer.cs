using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace nportcmd.UI.Panel
{
    public partial class SystemSettingPanel_G2
    {
        private IContainer Components = null;
        private TextBox TbxDeviceName;
        private TextBox TbxDescription;
        private TableLayoutPanel PanelSystemSetting;

        
        protected override void Dispose(bool Disposing)
        {
            if (Disposing && Components != null)
            {
                Components.Dispose();
            }
            base.Dispose(Disposing);
        }

         private void InitializeComponent()
        {
            PanelSystemSetting = new System.Windows.Forms.TableLayoutPanel();
            this.TbxDeviceName = new System.Windows.Forms.TextBox();
            this.TbxDescription = new System.Windows.Forms.TextBox();
            this.deviceNameLabel = new System.Windows.Forms.Label();
            this.descriptionLabel = new System.Windows.Forms.Label();
            this.PanelSystemSetting.SuspendLayout();
            this.SuspendLayout();
            //
            // PanelSystemSetting
            // 
            this.PanelSystemSetting.ColumnCount = 4;
            this.PanelSystemSetting.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.PanelSystemSetting.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            this.PanelSystemSetting.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.PanelSystemSetting.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 310F));

            this.PanelSystemSetting.Controls.Add(this.TbxDeviceName, 3, 1);
            this.PanelSystemSetting.Controls.Add(this.TbxDescription, 3, 3);
            this.PanelSystemSetting.Controls.Add(this.deviceNameLabel, 1, 1);
            this.PanelSystemSetting.Controls.Add(this.descriptionLabel, 1, 3);
            this.PanelSystemSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelSystemSetting.Location = new System.Drawing.Point(0, 0);
            this.PanelSystemSetting.Margin = new System.Windows.Forms.Padding(0);
            this.PanelSystemSetting.Name = "PanelSystemSetting";
            this.PanelSystemSetting.RowCount = 6;
            this.PanelSystemSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.PanelSystemSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.PanelSystemSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.PanelSystemSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.PanelSystemSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.PanelSystemSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.PanelSystemSetting.Size = new System.Drawing.Size(414, 140);
            this.PanelSystemSetting.TabIndex = 6;
            this.deviceNameLabel.AutoSize = true;
            this.deviceNameLabel.Location = new System.Drawing.Point(23, 20);
            this.deviceNameLabel.Name = "deviceNameLabel";
            this.deviceNameLabel.Size = new System.Drawing.Size(37, 12);
            this.deviceNameLabel.TabIndex = 5;
            this.deviceNameLabel.Text = "Device";
            // 
            // TbxDeviceName
            // 
            this.TbxDeviceName.Anchor = AnchorStyles.Left;
            this.TbxDeviceName.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))); ;
            this.TbxDeviceName.Location = new System.Drawing.Point(131, 24);
            this.TbxDeviceName.Margin = new Padding(1, 1, 1, 1);
            this.TbxDeviceName.MaxLength = 128; 
            this.TbxDeviceName.Name = "TbxDeviceName";
            this.TbxDeviceName.Size = new System.Drawing.Size(274, 21);
            this.TbxDeviceName.TabIndex = 3;
            this.TbxDeviceName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TbxDeviceName_KeyUp);
            // 
            // TbxDescription
            // 
            this.TbxDescription.Anchor = AnchorStyles.Left;
            this.TbxDescription.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))); ;
            this.TbxDescription.Location = new System.Drawing.Point(131, 64);
            this.TbxDescription.Margin = new Padding(1, 1, 1, 1);
            this.TbxDescription.MaxLength = 128;
            this.TbxDescription.Name = "TbxDescription";
            this.TbxDescription.Size = new System.Drawing.Size(274, 21);
            this.TbxDescription.TabIndex = 4;

            this.TbxDescription.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TbxDescription_KeyUp);
            this.descriptionLabel.AutoSize = true;
            this.descriptionLabel.Location = new System.Drawing.Point(23, 60);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new System.Drawing.Size(58, 12);
            this.descriptionLabel.TabIndex = 5;
            this.descriptionLabel.Text = "Description";

            // SystemSettingPanel_G2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.Controls.Add(this.PanelSystemSetting);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "SystemSettingPanel_G2";
            this.Size = new System.Drawing.Size(414, 140);
            this.PanelSystemSetting.ResumeLayout(false);
            this.PanelSystemSetting.PerformLayout();
            this.ResumeLayout(false);


        }


    }
}
