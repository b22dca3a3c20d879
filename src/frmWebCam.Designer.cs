using System;
using System.Drawing;
using AForge.Video;
using AForge.Video.DirectShow;
using System.Windows.Forms;

namespace WebCam
{
    partial class frmWebCam
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Método necessário para suporte do Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmWebCam));
            this.picCapture = new System.Windows.Forms.PictureBox();
            this.lblCamera = new System.Windows.Forms.Label();
            this.groupPanel1 = new System.Windows.Forms.Panel();
            this.btoOk = new System.Windows.Forms.Button();
            this.btoSair = new System.Windows.Forms.Button();
            this.cmbCameras = new System.Windows.Forms.ComboBox();
            this.cmbResolucao = new System.Windows.Forms.ComboBox();
            this.LblResolucao = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picCapture)).BeginInit();
            this.groupPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // picCapture
            // 
            this.picCapture.Location = new System.Drawing.Point(12, 36);
            this.picCapture.Name = "picCapture";
            this.picCapture.Size = new System.Drawing.Size(454, 292);
            this.picCapture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picCapture.TabIndex = 0;
            this.picCapture.TabStop = false;
            // 
            // lblCamera
            // 
            this.lblCamera.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCamera.BackColor = System.Drawing.Color.Transparent;
            this.lblCamera.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCamera.Location = new System.Drawing.Point(8, 12);
            this.lblCamera.Name = "lblCamera";
            this.lblCamera.Size = new System.Drawing.Size(156, 18);
            this.lblCamera.TabIndex = 70;
            this.lblCamera.Tag = "275";
            this.lblCamera.Text = "Mudar de WebCam:";
            // 
            // groupPanel1
            // 
            this.groupPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupPanel1.BackColor = System.Drawing.Color.Transparent;
            this.groupPanel1.Controls.Add(this.btoOk);
            this.groupPanel1.Controls.Add(this.btoSair);
            this.groupPanel1.Location = new System.Drawing.Point(12, 334);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(454, 40);
            this.groupPanel1.TabIndex = 71;
            // 
            // btoOk
            // 
            this.btoOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btoOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btoOk.Location = new System.Drawing.Point(267, 8);
            this.btoOk.Name = "btoOk";
            this.btoOk.Size = new System.Drawing.Size(75, 23);
            this.btoOk.TabIndex = 14;
            this.btoOk.Tag = "178";
            this.btoOk.Text = "OK";
            this.btoOk.Click += new System.EventHandler(this.btoOk_Click);
            // 
            // btoSair
            // 
            this.btoSair.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btoSair.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btoSair.Location = new System.Drawing.Point(370, 8);
            this.btoSair.Name = "btoSair";
            this.btoSair.Size = new System.Drawing.Size(75, 23);
            this.btoSair.TabIndex = 14;
            this.btoSair.Tag = "43";
            this.btoSair.Text = "Sair";
            this.btoSair.Click += new System.EventHandler(this.btoSair_Click);
            // 
            // cmbCameras
            // 
            this.cmbCameras.FormattingEnabled = true;
            this.cmbCameras.Location = new System.Drawing.Point(114, 9);
            this.cmbCameras.Name = "cmbCameras";
            this.cmbCameras.Size = new System.Drawing.Size(190, 21);
            this.cmbCameras.TabIndex = 72;
            this.cmbCameras.SelectedIndexChanged += new System.EventHandler(this.cmbCameras_SelectedIndexChanged);
            // 
            // cmbResolucao
            // 
            this.cmbResolucao.FormattingEnabled = true;
            this.cmbResolucao.Location = new System.Drawing.Point(382, 9);
            this.cmbResolucao.Name = "cmbResolucao";
            this.cmbResolucao.Size = new System.Drawing.Size(84, 21);
            this.cmbResolucao.TabIndex = 73;
            this.cmbResolucao.SelectedIndexChanged += new System.EventHandler(this.cmbResolucao_SelectedIndexChanged);
            // 
            // LblResolucao
            // 
            this.LblResolucao.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.LblResolucao.BackColor = System.Drawing.Color.Transparent;
            this.LblResolucao.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblResolucao.Location = new System.Drawing.Point(310, 12);
            this.LblResolucao.Name = "LblResolucao";
            this.LblResolucao.Size = new System.Drawing.Size(69, 18);
            this.LblResolucao.TabIndex = 74;
            this.LblResolucao.Tag = "275";
            this.LblResolucao.Text = "Resolução:";
            // 
            // frmWebCam
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(472, 377);
            this.Controls.Add(this.LblResolucao);
            this.Controls.Add(this.cmbResolucao);
            this.Controls.Add(this.cmbCameras);
            this.Controls.Add(this.lblCamera);
            this.Controls.Add(this.picCapture);
            this.Controls.Add(this.groupPanel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(500, 500);
            this.Name = "frmWebCam";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmWebCam_Load);
            this.Activated += new System.EventHandler(this.frmWebCam_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmWebCam_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.picCapture)).EndInit();
            this.groupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private PictureBox picCapture;
        private Label lblCamera;
        private Panel groupPanel1;
        private Button btoOk;
        private Button btoSair;
        private ComboBox cmbCameras;
        private ComboBox cmbResolucao;
        private Label LblResolucao;
    }
}
