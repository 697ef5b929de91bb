namespace alsaRio
{
    partial class _edittext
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lblText = new System.Windows.Forms.Label();
            this.txtText = new alsaRio.Klase._textbox();
            this.SuspendLayout();
            // 
            // lblText
            // 
            this.lblText.AutoEllipsis = true;
            this.lblText.BackColor = System.Drawing.Color.Transparent;
            this.lblText.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblText.Location = new System.Drawing.Point(0, 3);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(100, 15);
            this.lblText.TabIndex = 0;
            this.lblText.Text = "Polje:";
            this.lblText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblText.Click += new System.EventHandler(this.lblText_Click);
            // 
            // txtText
            // 
            this.txtText.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtText.Location = new System.Drawing.Point(100, 0);
            this.txtText.Name = "txtText";
            this.txtText.PasswordChar = '\0';
            this.txtText.Size = new System.Drawing.Size(200, 21);
            this.txtText.TabIndex = 1;
            this.txtText.Value = "";
            this.txtText.Validating += new System.ComponentModel.CancelEventHandler(this._textbox_Validating);
            // 
            // _edittext
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.txtText);
            this.Controls.Add(this.lblText);
            this.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Name = "_edittext";
            this.Size = new System.Drawing.Size(300, 21);
            this.EnabledChanged += new System.EventHandler(this._edittext_EnabledChanged);
            this.Enter += new System.EventHandler(this._edittext_Enter);
            this.Leave += new System.EventHandler(this._edittext_Leave);
            this.Resize += new System.EventHandler(this._edittext_Resize);
            this.ResumeLayout(false);
        }

        #endregion

        private alsaRio.Klase._textbox txtText;
        private System.Windows.Forms.Label lblText;
    }
}
