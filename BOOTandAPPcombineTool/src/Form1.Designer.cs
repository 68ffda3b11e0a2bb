namespace BOOTandAPPcombineTool
{
    partial class Form1
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.labelForBOOT = new System.Windows.Forms.Label();
            this.richTextBoxBOOT = new System.Windows.Forms.RichTextBox();
            this.labelForAPP = new System.Windows.Forms.Label();
            this.richTextBoxAPP = new System.Windows.Forms.RichTextBox();
            this.labelForCombine = new System.Windows.Forms.Label();
            this.richTextBoxCombine = new System.Windows.Forms.RichTextBox();
            this.buttonForBoot = new System.Windows.Forms.Button();
            this.buttonForApp = new System.Windows.Forms.Button();
            this.buttonForCombine = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxForBOOT = new System.Windows.Forms.TextBox();
            this.textBoxForAPP = new System.Windows.Forms.TextBox();
            this.textBoxForCombine = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // labelForBOOT
            // 
            this.labelForBOOT.AutoSize = true;
            this.labelForBOOT.Location = new System.Drawing.Point(43, 184);
            this.labelForBOOT.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelForBOOT.Name = "labelForBOOT";
            this.labelForBOOT.Size = new System.Drawing.Size(99, 15);
            this.labelForBOOT.TabIndex = 18;
            this.labelForBOOT.Text = "BOOT代码显示";
            // 
            // richTextBoxBOOT
            // 
            this.richTextBoxBOOT.Location = new System.Drawing.Point(45, 202);
            this.richTextBoxBOOT.Margin = new System.Windows.Forms.Padding(4);
            this.richTextBoxBOOT.Name = "richTextBoxBOOT";
            this.richTextBoxBOOT.ReadOnly = true;
            this.richTextBoxBOOT.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.richTextBoxBOOT.Size = new System.Drawing.Size(448, 582);
            this.richTextBoxBOOT.TabIndex = 17;
            this.richTextBoxBOOT.Text = "";
            // 
            // labelForAPP
            // 
            this.labelForAPP.AutoSize = true;
            this.labelForAPP.Location = new System.Drawing.Point(508, 184);
            this.labelForAPP.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelForAPP.Name = "labelForAPP";
            this.labelForAPP.Size = new System.Drawing.Size(91, 15);
            this.labelForAPP.TabIndex = 20;
            this.labelForAPP.Text = "APP代码显示";
            // 
            // richTextBoxAPP
            // 
            this.richTextBoxAPP.Location = new System.Drawing.Point(511, 202);
            this.richTextBoxAPP.Margin = new System.Windows.Forms.Padding(4);
            this.richTextBoxAPP.Name = "richTextBoxAPP";
            this.richTextBoxAPP.ReadOnly = true;
            this.richTextBoxAPP.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.richTextBoxAPP.Size = new System.Drawing.Size(448, 582);
            this.richTextBoxAPP.TabIndex = 19;
            this.richTextBoxAPP.Text = "";
            // 
            // labelForCombine
            // 
            this.labelForCombine.AutoSize = true;
            this.labelForCombine.Location = new System.Drawing.Point(971, 184);
            this.labelForCombine.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelForCombine.Name = "labelForCombine";
            this.labelForCombine.Size = new System.Drawing.Size(97, 15);
            this.labelForCombine.TabIndex = 22;
            this.labelForCombine.Text = "合并代码显示";
            // 
            // richTextBoxCombine
            // 
            this.richTextBoxCombine.Location = new System.Drawing.Point(973, 202);
            this.richTextBoxCombine.Margin = new System.Windows.Forms.Padding(4);
            this.richTextBoxCombine.Name = "richTextBoxCombine";
            this.richTextBoxCombine.ReadOnly = true;
            this.richTextBoxCombine.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.richTextBoxCombine.Size = new System.Drawing.Size(448, 582);
            this.richTextBoxCombine.TabIndex = 21;
            this.richTextBoxCombine.Text = "";
            // 
            // buttonForBoot
            // 
            this.buttonForBoot.Location = new System.Drawing.Point(21, 35);
            this.buttonForBoot.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.buttonForBoot.Name = "buttonForBoot";
            this.buttonForBoot.Size = new System.Drawing.Size(153, 29);
            this.buttonForBoot.TabIndex = 23;
            this.buttonForBoot.Text = "导入BOOT的HEX文件";
            this.buttonForBoot.UseVisualStyleBackColor = true;
            this.buttonForBoot.Click += new System.EventHandler(this.buttonForBoot_Click);
            // 
            // buttonForApp
            // 
            this.buttonForApp.Location = new System.Drawing.Point(21, 85);
            this.buttonForApp.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.buttonForApp.Name = "buttonForApp";
            this.buttonForApp.Size = new System.Drawing.Size(153, 29);
            this.buttonForApp.TabIndex = 24;
            this.buttonForApp.Text = "导入APP的HEX文件";
            this.buttonForApp.UseVisualStyleBackColor = true;
            this.buttonForApp.Click += new System.EventHandler(this.buttonForApp_Click);
            // 
            // buttonForCombine
            // 
            this.buttonForCombine.Location = new System.Drawing.Point(21, 139);
            this.buttonForCombine.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.buttonForCombine.Name = "buttonForCombine";
            this.buttonForCombine.Size = new System.Drawing.Size(153, 29);
            this.buttonForCombine.TabIndex = 25;
            this.buttonForCombine.Text = "将BOOT和APP合并";
            this.buttonForCombine.UseVisualStyleBackColor = true;
            this.buttonForCombine.Click += new System.EventHandler(this.buttonForCombine_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(200, 5);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 15);
            this.label3.TabIndex = 29;
            this.label3.Text = "文件路径";
            // 
            // textBoxForBOOT
            // 
            this.textBoxForBOOT.Location = new System.Drawing.Point(203, 35);
            this.textBoxForBOOT.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBoxForBOOT.Name = "textBoxForBOOT";
            this.textBoxForBOOT.ReadOnly = true;
            this.textBoxForBOOT.Size = new System.Drawing.Size(467, 25);
            this.textBoxForBOOT.TabIndex = 30;
            // 
            // textBoxForAPP
            // 
            this.textBoxForAPP.Location = new System.Drawing.Point(203, 85);
            this.textBoxForAPP.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBoxForAPP.Name = "textBoxForAPP";
            this.textBoxForAPP.ReadOnly = true;
            this.textBoxForAPP.Size = new System.Drawing.Size(467, 25);
            this.textBoxForAPP.TabIndex = 31;
            // 
            // textBoxForCombine
            // 
            this.textBoxForCombine.Location = new System.Drawing.Point(203, 139);
            this.textBoxForCombine.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBoxForCombine.Name = "textBoxForCombine";
            this.textBoxForCombine.ReadOnly = true;
            this.textBoxForCombine.Size = new System.Drawing.Size(467, 25);
            this.textBoxForCombine.TabIndex = 32;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1443, 806);
            this.Controls.Add(this.textBoxForCombine);
            this.Controls.Add(this.textBoxForAPP);
            this.Controls.Add(this.textBoxForBOOT);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.buttonForCombine);
            this.Controls.Add(this.buttonForApp);
            this.Controls.Add(this.buttonForBoot);
            this.Controls.Add(this.labelForCombine);
            this.Controls.Add(this.richTextBoxCombine);
            this.Controls.Add(this.labelForAPP);
            this.Controls.Add(this.richTextBoxAPP);
            this.Controls.Add(this.labelForBOOT);
            this.Controls.Add(this.richTextBoxBOOT);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BOOTandAPPcombineTool V0.2";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelForBOOT;
        private System.Windows.Forms.RichTextBox richTextBoxBOOT;
        private System.Windows.Forms.Label labelForAPP;
        private System.Windows.Forms.RichTextBox richTextBoxAPP;
        private System.Windows.Forms.Label labelForCombine;
        private System.Windows.Forms.RichTextBox richTextBoxCombine;
        private System.Windows.Forms.Button buttonForBoot;
        private System.Windows.Forms.Button buttonForApp;
        private System.Windows.Forms.Button buttonForCombine;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxForBOOT;
        private System.Windows.Forms.TextBox textBoxForAPP;
        private System.Windows.Forms.TextBox textBoxForCombine;
    }
}
