using System;

namespace 蓝泡电竞加速器云安装程序
{
    partial class 初始窗口
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label 安装位置标签;
        private System.Windows.Forms.Label 路径标签;
        private System.Windows.Forms.Button 浏览按钮;
        private System.Windows.Forms.PictureBox 图片关闭按钮;
        private System.Windows.Forms.Label 下载进度标签;
        private System.Windows.Forms.Button 立即运行按钮;
        private System.Windows.Forms.Button 极速安装按钮;
        private System.Windows.Forms.ProgressBar 安装下载进度条;
        private System.Windows.Forms.CheckBox 协议选择框;
        private System.Windows.Forms.PictureBox 图片选择框;
        private System.Windows.Forms.Label 使用协议标签;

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
        /// 设计器支持所需的方法 - 不要由代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(初始窗口));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.安装位置标签 = new System.Windows.Forms.Label();
            this.路径标签 = new System.Windows.Forms.Label();
            this.浏览按钮 = new System.Windows.Forms.Button();
            this.图片关闭按钮 = new System.Windows.Forms.PictureBox();
            this.下载进度标签 = new System.Windows.Forms.Label();
            this.立即运行按钮 = new System.Windows.Forms.Button();
            this.极速安装按钮 = new System.Windows.Forms.Button();
            this.安装下载进度条 = new System.Windows.Forms.ProgressBar();
            this.协议选择框 = new System.Windows.Forms.CheckBox();
            this.图片选择框 = new System.Windows.Forms.PictureBox();
            this.使用协议标签 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.图片关闭按钮)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.图片选择框)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.Location = new System.Drawing.Point(93, 100);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(405, 100);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // 安装位置标签
            // 
            this.安装位置标签.BackColor = System.Drawing.Color.Transparent;
            this.安装位置标签.ForeColor = System.Drawing.Color.LightGray;
            this.安装位置标签.Location = new System.Drawing.Point(28, 280);
            this.安装位置标签.Name = "安装位置标签";
            this.安装位置标签.Size = new System.Drawing.Size(71, 23);
            this.安装位置标签.TabIndex = 0;
            this.安装位置标签.Text = "安装位置：";
            this.安装位置标签.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // 路径标签
            // 
            this.路径标签.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(81)))), ((int)(((byte)(136)))));
            this.路径标签.Font = new System.Drawing.Font("Microsoft YaHei UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.路径标签.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.路径标签.Location = new System.Drawing.Point(28, 304);
            this.路径标签.Name = "路径标签";
            this.路径标签.Size = new System.Drawing.Size(474, 30);
            this.路径标签.TabIndex = 1;
            this.路径标签.Text = "C:\\蓝泡电竞加速器\\";
            this.路径标签.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // 浏览按钮
            // 
            this.浏览按钮.BackColor = System.Drawing.Color.Transparent;
            this.浏览按钮.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("浏览按钮.BackgroundImage")));
            this.浏览按钮.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(74)))), ((int)(((byte)(131)))));
            this.浏览按钮.FlatAppearance.BorderSize = 0;
            this.浏览按钮.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.浏览按钮.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.浏览按钮.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.浏览按钮.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.浏览按钮.Location = new System.Drawing.Point(508, 304);
            this.浏览按钮.Name = "浏览按钮";
            this.浏览按钮.Size = new System.Drawing.Size(60, 30);
            this.浏览按钮.TabIndex = 2;
            this.浏览按钮.Text = "浏览";
            this.浏览按钮.UseVisualStyleBackColor = false;
            this.浏览按钮.Click += new System.EventHandler(this.浏览按钮_Click);
            // 
            // 图片关闭按钮
            // 
            this.图片关闭按钮.BackColor = System.Drawing.Color.Transparent;
            this.图片关闭按钮.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("图片关闭按钮.BackgroundImage")));
            this.图片关闭按钮.Location = new System.Drawing.Point(555, 3);
            this.图片关闭按钮.Name = "图片关闭按钮";
            this.图片关闭按钮.Size = new System.Drawing.Size(30, 30);
            this.图片关闭按钮.TabIndex = 3;
            this.图片关闭按钮.TabStop = false;
            this.图片关闭按钮.Click += new System.EventHandler(this.图片关闭按钮_Click);
            // 
            // 下载进度标签
            // 
            this.下载进度标签.BackColor = System.Drawing.Color.Transparent;
            this.下载进度标签.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.下载进度标签.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.下载进度标签.Location = new System.Drawing.Point(1, 373);
            this.下载进度标签.Name = "下载进度标签";
            this.下载进度标签.Size = new System.Drawing.Size(602, 23);
            this.下载进度标签.TabIndex = 5;
            this.下载进度标签.Text = "更新进度";
            this.下载进度标签.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // 立即运行按钮
            // 
            this.立即运行按钮.BackColor = System.Drawing.Color.Transparent;
            this.立即运行按钮.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("立即运行按钮.BackgroundImage")));
            this.立即运行按钮.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.立即运行按钮.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(74)))), ((int)(((byte)(131)))));
            this.立即运行按钮.FlatAppearance.BorderSize = 0;
            this.立即运行按钮.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.立即运行按钮.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.立即运行按钮.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.立即运行按钮.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.立即运行按钮.ForeColor = System.Drawing.SystemColors.ButtonHighlight;

			this.立即运行按钮.Location = new System.Drawing.Point(202, 360);
			this.立即运行按钮.Name = "立即运行按钮";
			this.立即运行按钮.Size = new System.Drawing.Size(200, 50);
			this.立即运行按钮.TabIndex = 6;
			this.立即运行按钮.Text = "立即运行";
			this.立即运行按钮.UseVisualStyleBackColor = false;
			this.立即运行按钮.Visible = false;
			this.立即运行按钮.Click += new System.EventHandler(this.立即运行按钮_Click);
			// 
			// 极速安装按钮
			// 
			this.极速安装按钮.BackColor = System.Drawing.Color.Transparent;
			this.极速安装按钮.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("极速安装按钮.BackgroundImage")));
			this.极速安装按钮.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.极速安装按钮.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(74)))), ((int)(((byte)(131)))));
			this.极速安装按钮.FlatAppearance.BorderSize = 0;
			this.极速安装按钮.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.极速安装按钮.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.极速安装按钮.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.极速安装按钮.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.极速安装按钮.ForeColor = System.Drawing.SystemColors.ButtonHighlight;

			this.极速安装按钮.Location = new System.Drawing.Point(202, 360);
			this.极速安装按钮.Name = "极速安装按钮";
			this.极速安装按钮.Size = new System.Drawing.Size(200, 50);
			this.极速安装按钮.TabIndex = 7;
			this.极速安装按钮.Text = "极速安装";
			this.极速安装按钮.UseVisualStyleBackColor = false;
			this.极速安装按钮.Click += new System.EventHandler(this.极速安装按钮_Click);
			// 
			// 安装下载进度条
			// 
			this.安装下载进度条.Location = new System.Drawing.Point(32, 330);
			this.安装下载进度条.Name = "安装下载进度条";
			this.安装下载进度条.Size = new System.Drawing.Size(532, 18);
			this.安装下载进度条.TabIndex = 8;
			this.安装下载进度条.Visible = false;
			// 
			// 协议选择框
			// 
			this.协议选择框.AutoSize = true;
			this.协议选择框.ForeColor = System.Drawing.SystemColors.ButtonShadow;
			this.协议选择框.Location = new System.Drawing.Point(35, 410);
			this.协议选择框.Name = "协议选择框";
			this.协议选择框.Size = new System.Drawing.Size(240, 16);
			this.协议选择框.TabIndex = 9;
			this.协议选择框.Text = "用图片框代替本选择框，本选择框可视假";
			this.协议选择框.UseVisualStyleBackColor = true;
			this.协议选择框.Visible = false;
			// 
			// 图片选择框
			// 
			this.图片选择框.BackColor = System.Drawing.Color.Transparent;
			this.图片选择框.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("图片选择框.BackgroundImage")));
			this.图片选择框.Location = new System.Drawing.Point(37, 387);
			this.图片选择框.Name = "图片选择框";
			this.图片选择框.Size = new System.Drawing.Size(15, 15);
			this.图片选择框.TabIndex = 10;
			this.图片选择框.TabStop = false;
			this.图片选择框.Click += new System.EventHandler(this.图片选择框_Click);
			// 
			// 使用协议标签
			// 
			this.使用协议标签.AutoSize = true;
			this.使用协议标签.BackColor = System.Drawing.Color.Transparent;
			this.使用协议标签.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.使用协议标签.ForeColor = System.Drawing.Color.Silver;
			this.使用协议标签.Location = new System.Drawing.Point(54, 386);
			this.使用协议标签.Name = "使用协议标签";
			this.使用协议标签.Size = new System.Drawing.Size(56, 17);
			this.使用协议标签.TabIndex = 11;
			this.使用协议标签.Text = "使用协议";
			this.使用协议标签.Click += new System.EventHandler(this.使用协议标签_Click);
			// 
			// 初始窗口
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = new System.Drawing.Size(588, 438);
			this.Controls.Add(this.使用协议标签);
			this.Controls.Add(this.图片选择框);
			this.Controls.Add(this.协议选择框);
			this.Controls.Add(this.安装下载进度条);
			this.Controls.Add(this.极速安装按钮);
			this.Controls.Add(this.立即运行按钮);
			this.Controls.Add(this.下载进度标签);
			this.Controls.Add(this.图片关闭按钮);
			this.Controls.Add(this.浏览按钮);
			this.Controls.Add(this.路径标签);
			this.Controls.Add(this.安装位置标签);
			this.Controls.Add(this.pictureBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "初始窗口";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "蓝泡云安装程序";
			this.Load += new System.EventHandler(this.Form1_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.图片关闭按钮)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.图片选择框)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
			}
			#endregion
			}
			}
