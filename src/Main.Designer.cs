namespace AppConfig
{
    partial class Main
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.CheckBox checkRun;
        private System.Windows.Forms.GroupBox gbBatSelection;
        private System.Windows.Forms.RadioButton rdoClub;
        private System.Windows.Forms.RadioButton rdoHeader;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtConfigKey;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtValidCode;
        private System.Windows.Forms.Label lblValidCode;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.checkRun = new System.Windows.Forms.CheckBox();
            this.gbBatSelection = new System.Windows.Forms.GroupBox();
            this.rdoClub = new System.Windows.Forms.RadioButton();
            this.rdoHeader = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.txtConfigKey = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtValidCode = new System.Windows.Forms.TextBox();
            this.lblValidCode = new System.Windows.Forms.Label();
            this.gbBatSelection.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkRun
            // 
            this.checkRun.AutoSize = true;
            this.checkRun.Checked = true;
            this.checkRun.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkRun.Location = new System.Drawing.Point(204, 175);
            this.checkRun.Name = "checkRun";
            this.checkRun.Size = new System.Drawing.Size(132, 16);
            this.checkRun.TabIndex = 10;
            this.checkRun.TabStop = false;
            this.checkRun.Text = "点击完成时启动程序";
            this.checkRun.UseVisualStyleBackColor = true;
            // 
            // gbBatSelection
            // 
            this.gbBatSelection.Controls.Add(this.rdoClub);
            this.gbBatSelection.Controls.Add(this.rdoHeader);
            this.gbBatSelection.Location = new System.Drawing.Point(315, 91);
            this.gbBatSelection.Name = "gbBatSelection";
            this.gbBatSelection.Size = new System.Drawing.Size(102, 57);
            this.gbBatSelection.TabIndex = 9;
            this.gbBatSelection.TabStop = false;
            // 
            // rdoClub
            // 
            this.rdoClub.AutoSize = true;
            this.rdoClub.Location = new System.Drawing.Point(7, 32);
            this.rdoClub.Name = "rdoClub";
            this.rdoClub.Size = new System.Drawing.Size(59, 16);
            this.rdoClub.TabIndex = 1;
            this.rdoClub.Text = "分店用";
            this.rdoClub.UseVisualStyleBackColor = true;
            // 
            // rdoHeader
            // 
            this.rdoHeader.AutoSize = true;
            this.rdoHeader.Checked = true;
            this.rdoHeader.Location = new System.Drawing.Point(7, 9);
            this.rdoHeader.Name = "rdoHeader";
            this.rdoHeader.Size = new System.Drawing.Size(59, 16);
            this.rdoHeader.TabIndex = 0;
            this.rdoHeader.TabStop = true;
            this.rdoHeader.Text = "总部用";
            this.rdoHeader.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(26, 103);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 7;
            this.label2.Text = "配置代码：";
            // 
            // txtConfigKey
            // 
            this.txtConfigKey.Location = new System.Drawing.Point(88, 100);
            this.txtConfigKey.Name = "txtConfigKey";
            this.txtConfigKey.Size = new System.Drawing.Size(196, 21);
            this.txtConfigKey.TabIndex = 1;
            this.txtConfigKey.TextChanged += new System.EventHandler(this.txtConfigKey_TextChanged);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(342, 171);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "完成";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(425, 72);
            this.label1.TabIndex = 11;
            this.label1.Text = "欢迎使用安科体创俱乐部管理系统！\r\n\r\n检测到应用程序首次使用，将进行初始设定。\r\n输入初始设定配置代码后，系统将自动进行个性化设定，成功后启动应用程序。\r\n\r\n如有疑问" +
    "请联系系统管理员。";
            // 
            // txtValidCode
            // 
            this.txtValidCode.Location = new System.Drawing.Point(88, 127);
            this.txtValidCode.Name = "txtValidCode";
            this.txtValidCode.Size = new System.Drawing.Size(196, 21);
            this.txtValidCode.TabIndex = 2;
            this.txtValidCode.Visible = false;
            // 
            // lblValidCode
            // 
            this.lblValidCode.AutoSize = true;
            this.lblValidCode.Location = new System.Drawing.Point(26, 130);
            this.lblValidCode.Name = "lblValidCode";
            this.lblValidCode.Size = new System.Drawing.Size(53, 12);
            this.lblValidCode.TabIndex = 13;
            this.lblValidCode.Text = "验证码：";
            this.lblValidCode.Visible = false;
            // 
            // Main
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(448, 215);
            this.Controls.Add(this.txtValidCode);
            this.Controls.Add(this.lblValidCode);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtConfigKey);
            this.Controls.Add(this.checkRun);
            this.Controls.Add(this.gbBatSelection);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnOK);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Main";
            this.Text = "安科体创俱乐部管理系统配置程序";
            this.Load += new System.EventHandler(this.Main_Load);
            this.gbBatSelection.ResumeLayout(false);
            this.gbBatSelection.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
