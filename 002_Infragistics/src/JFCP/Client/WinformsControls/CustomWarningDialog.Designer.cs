#pragma warning disable 1591

namespace JFCP.Client.WinformsControls
{
    partial class CustomWarningDialog
    {
        /// <summary>
        /// Required designer variable.
        /// 
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_detailsBtn = new Infragistics.Win.Misc.UltraButton();
            this.m_dontShowAgainBtn = new Infragistics.Win.Misc.UltraButton();
            this.m_closeBtn = new Infragistics.Win.Misc.UltraButton();
            this.m_pictureBoxDexceptionImage = new System.Windows.Forms.PictureBox();
            this.m_messageTextbox = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTextEditor1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.m_exceptionTextbox = new System.Windows.Forms.RichTextBox();
            this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this._CustomWarningDialog_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxDexceptionImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_messageTextbox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
            this._CustomWarningDialog_Fill_Panel.ClientArea.SuspendLayout();
            this._CustomWarningDialog_Fill_Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_detailsBtn
            // 
            this.m_detailsBtn.Location = new System.Drawing.Point(525, 145);
            this.m_detailsBtn.Name = "m_detailsBtn";
            this.m_detailsBtn.Size = new System.Drawing.Size(151, 39);
            this.m_detailsBtn.TabIndex = 10;
            this.m_detailsBtn.Text = "See Error Details >>";
            // 
            // m_dontShowAgainBtn
            // 
            this.m_dontShowAgainBtn.Location = new System.Drawing.Point(203, 145);
            this.m_dontShowAgainBtn.Name = "m_dontShowAgainBtn";
            this.m_dontShowAgainBtn.Size = new System.Drawing.Size(151, 39);
            this.m_dontShowAgainBtn.TabIndex = 9;
            this.m_dontShowAgainBtn.Text = "Don\'t Show This Message Again";
            // 
            // m_closeBtn
            // 
            this.m_closeBtn.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.m_closeBtn.Location = new System.Drawing.Point(29, 146);
            this.m_closeBtn.Name = "m_closeBtn";
            this.m_closeBtn.Size = new System.Drawing.Size(151, 39);
            this.m_closeBtn.TabIndex = 0;
            this.m_closeBtn.Text = "Close";
            // 
            // m_pictureBoxDexceptionImage
            // 
            this.m_pictureBoxDexceptionImage.Location = new System.Drawing.Point(33, 35);
            this.m_pictureBoxDexceptionImage.Name = "m_pictureBoxDexceptionImage";
            this.m_pictureBoxDexceptionImage.Size = new System.Drawing.Size(92, 79);
            this.m_pictureBoxDexceptionImage.TabIndex = 4;
            this.m_pictureBoxDexceptionImage.TabStop = false;
            // 
            // m_messageTextbox
            // 
            this.m_messageTextbox.BackColor = System.Drawing.Color.Transparent;
            this.m_messageTextbox.BackColorInternal = System.Drawing.Color.Transparent;
            this.m_messageTextbox.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.m_messageTextbox.Location = new System.Drawing.Point(131, 35);
            this.m_messageTextbox.Name = "m_messageTextbox";
            this.m_messageTextbox.ReadOnly = true;
            this.m_messageTextbox.Size = new System.Drawing.Size(572, 19);
            this.m_messageTextbox.TabIndex = 1;
            // 
            // ultraTextEditor1
            // 
            this.ultraTextEditor1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.ultraTextEditor1.Appearance.FontData.BoldAsString = "True";
            this.ultraTextEditor1.Appearance.FontData.SizeInPoints = 8F;
            this.ultraTextEditor1.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraTextEditor1.Location = new System.Drawing.Point(33, 7);
            this.ultraTextEditor1.Name = "ultraTextEditor1";
            this.ultraTextEditor1.ReadOnly = true;
            this.ultraTextEditor1.Size = new System.Drawing.Size(187, 19);
            this.ultraTextEditor1.TabIndex = 8;
            this.ultraTextEditor1.Text = "Diagnostic Logger has Encountered an error";
            // 
            // m_exceptionTextbox
            // 
            this.m_exceptionTextbox.Location = new System.Drawing.Point(0, 0);
            this.m_exceptionTextbox.Name = "m_exceptionTextbox";
            this.m_exceptionTextbox.Size = new System.Drawing.Size(120, 96);
            this.m_exceptionTextbox.TabIndex = 0;
            this.m_exceptionTextbox.Text = "";
            // 
            // _CustomWarningDialog_Fill_Panel
            // 
            this._CustomWarningDialog_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._CustomWarningDialog_Fill_Panel.Location = new System.Drawing.Point(0, 0);
            this._CustomWarningDialog_Fill_Panel.Name = "_CustomWarningDialog_Fill_Panel";
            // 
            // _CustomWarningDialog_Fill_Panel.ClientArea
            // 
            this._CustomWarningDialog_Fill_Panel.ClientArea.Controls.Add(this.ultraTextEditor1);
            this._CustomWarningDialog_Fill_Panel.ClientArea.Controls.Add(this.m_detailsBtn);
            this._CustomWarningDialog_Fill_Panel.ClientArea.Controls.Add(this.m_dontShowAgainBtn);
            this._CustomWarningDialog_Fill_Panel.ClientArea.Controls.Add(this.m_closeBtn);
            this._CustomWarningDialog_Fill_Panel.ClientArea.Controls.Add(this.m_pictureBoxDexceptionImage);
            this._CustomWarningDialog_Fill_Panel.ClientArea.Controls.Add(this.m_messageTextbox);
            this._CustomWarningDialog_Fill_Panel.Size = new System.Drawing.Size(725, 196);
            this._CustomWarningDialog_Fill_Panel.TabIndex = 0;
            // 
            // CustomWarningDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(725, 196);
            this.Controls.Add(this._CustomWarningDialog_Fill_Panel);
            this.Name = "CustomWarningDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Diagnostic Logger Encountered an Error";
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxDexceptionImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_messageTextbox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
            this._CustomWarningDialog_Fill_Panel.ClientArea.ResumeLayout(false);
            this._CustomWarningDialog_Fill_Panel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Infragistics.Win.Misc.UltraButton m_detailsBtn;
        private Infragistics.Win.Misc.UltraButton m_dontShowAgainBtn;
        private Infragistics.Win.Misc.UltraButton m_closeBtn;
        private System.Windows.Forms.PictureBox m_pictureBoxDexceptionImage;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor m_messageTextbox;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor1;
        private System.Windows.Forms.RichTextBox m_exceptionTextbox;
        private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;
        private Infragistics.Win.Misc.UltraPanel _CustomWarningDialog_Fill_Panel;
    }
}

#pragma warning restore 1591
