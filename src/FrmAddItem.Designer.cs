namespace pop_up_killer
{
    partial class FrmAddItem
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAddItem));
            this.BtnAdd = new System.Windows.Forms.Button();
            this.BtnClose = new System.Windows.Forms.Button();
            this.LblWinTitle = new System.Windows.Forms.Label();
            this.TxtWinTitleValue = new System.Windows.Forms.TextBox();
            this.LblClassName = new System.Windows.Forms.Label();
            this.TxtClassNameValue = new System.Windows.Forms.TextBox();
            this.TxtPosYValue = new System.Windows.Forms.TextBox();
            this.LblPosY = new System.Windows.Forms.Label();
            this.TxtPosXValue = new System.Windows.Forms.TextBox();
            this.LblPosX = new System.Windows.Forms.Label();
            this.TimRefreshPos = new System.Windows.Forms.Timer(this.components);
            this.LblTips1 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ChkSimulateMouseClick = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // BtnAdd
            // 
            this.BtnAdd.Location = new System.Drawing.Point(204, 187);
            this.BtnAdd.Name = "BtnAdd";
            this.BtnAdd.Size = new System.Drawing.Size(75, 23);
            this.BtnAdd.TabIndex = 0;
            this.BtnAdd.Text = "Add";
            this.BtnAdd.UseVisualStyleBackColor = true;
            this.BtnAdd.Click += new System.EventHandler(this.BtnAdd_Click);
            // 
            // BtnClose
            // 
            this.BtnClose.Location = new System.Drawing.Point(285, 187);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Size = new System.Drawing.Size(75, 23);
            this.BtnClose.TabIndex = 1;
            this.BtnClose.Text = "Close";
            this.BtnClose.UseVisualStyleBackColor = true;
            this.BtnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // LblWinTitle
            // 
            this.LblWinTitle.AutoSize = true;
            this.LblWinTitle.Location = new System.Drawing.Point(9, 14);
            this.LblWinTitle.Name = "LblWinTitle";
            this.LblWinTitle.Size = new System.Drawing.Size(69, 13);
            this.LblWinTitle.TabIndex = 2;
            this.LblWinTitle.Text = "WindowTitle:";
            // 
            // TxtWinTitleValue
            // 
            this.TxtWinTitleValue.Location = new System.Drawing.Point(85, 11);
            this.TxtWinTitleValue.Name = "TxtWinTitleValue";
            this.TxtWinTitleValue.Size = new System.Drawing.Size(275, 20);
            this.TxtWinTitleValue.TabIndex = 3;
            // 
            // LblClassName
            // 
            this.LblClassName.AutoSize = true;
            this.LblClassName.Location = new System.Drawing.Point(9, 40);
            this.LblClassName.Name = "LblClassName";
            this.LblClassName.Size = new System.Drawing.Size(66, 13);
            this.LblClassName.TabIndex = 4;
            this.LblClassName.Text = "Class Name:";
            // 
            // TxtClassNameValue
            // 
            this.TxtClassNameValue.Location = new System.Drawing.Point(85, 37);
            this.TxtClassNameValue.Name = "TxtClassNameValue";
            this.TxtClassNameValue.Size = new System.Drawing.Size(275, 20);
            this.TxtClassNameValue.TabIndex = 5;
            // 
            // TxtPosYValue
            // 
            this.TxtPosYValue.Location = new System.Drawing.Point(85, 90);
            this.TxtPosYValue.Name = "TxtPosYValue";
            this.TxtPosYValue.Size = new System.Drawing.Size(53, 20);
            this.TxtPosYValue.TabIndex = 9;
            // 
            // LblPosY
            // 
            this.LblPosY.AutoSize = true;
            this.LblPosY.Location = new System.Drawing.Point(9, 93);
            this.LblPosY.Name = "LblPosY";
            this.LblPosY.Size = new System.Drawing.Size(57, 13);
            this.LblPosY.TabIndex = 8;
            this.LblPosY.Text = "Position Y:";
            // 
            // TxtPosXValue
            // 
            this.TxtPosXValue.Location = new System.Drawing.Point(85, 64);
            this.TxtPosXValue.Name = "TxtPosXValue";
            this.TxtPosXValue.Size = new System.Drawing.Size(53, 20);
            this.TxtPosXValue.TabIndex = 7;
            // 
            // LblPosX
            // 
            this.LblPosX.AutoSize = true;
            this.LblPosX.Location = new System.Drawing.Point(9, 67);
            this.LblPosX.Name = "LblPosX";
            this.LblPosX.Size = new System.Drawing.Size(57, 13);
            this.LblPosX.TabIndex = 6;
            this.LblPosX.Text = "Position X:";
            // 
            // TimRefreshPos
            // 
            this.TimRefreshPos.Enabled = true;
            this.TimRefreshPos.Interval = 10;
            this.TimRefreshPos.Tick += new System.EventHandler(this.TimRefreshPos_Tick);
            // 
            // LblTips1
            // 
            this.LblTips1.Location = new System.Drawing.Point(149, 63);
            this.LblTips1.Name = "LblTips1";
            this.LblTips1.Size = new System.Drawing.Size(211, 57);
            this.LblTips1.TabIndex = 11;
            this.LblTips1.Text = "Move mouse to the ad window, then Press E to end scanning(S to restart), make sure the windows info is correct, then press Add to register it to kill list";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 139);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(348, 40);
            this.label1.TabIndex = 12;
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // ChkSimulateMouseClick
            // 
            this.ChkSimulateMouseClick.AutoSize = true;
            this.ChkSimulateMouseClick.Location = new System.Drawing.Point(17, 118);
            this.ChkSimulateMouseClick.Name = "ChkSimulateMouseClick";
            this.ChkSimulateMouseClick.Size = new System.Drawing.Size(127, 17);
            this.ChkSimulateMouseClick.TabIndex = 13;
            this.ChkSimulateMouseClick.Text = "Simulate Mouse Click";
            this.ChkSimulateMouseClick.UseVisualStyleBackColor = true;
            // 
            // FrmAddItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(374, 219);
            this.Controls.Add(this.ChkSimulateMouseClick);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.LblTips1);
            this.Controls.Add(this.TxtPosYValue);
            this.Controls.Add(this.LblPosY);
            this.Controls.Add(this.TxtPosXValue);
            this.Controls.Add(this.LblPosX);
            this.Controls.Add(this.TxtClassNameValue);
            this.Controls.Add(this.LblClassName);
            this.Controls.Add(this.TxtWinTitleValue);
            this.Controls.Add(this.LblWinTitle);
            this.Controls.Add(this.BtnClose);
            this.Controls.Add(this.BtnAdd);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(20, 20);
            this.Name = "FrmAddItem";
            this.Text = "Add Item(Ctrl + Alt + K)";
            this.TopMost = true;
            this.Activated += new System.EventHandler(this.FrmAddItem_Activated);
            this.Deactivate += new System.EventHandler(this.FrmAddItem_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmAddItem_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmAddItem_KeyDown);
            this.Resize += new System.EventHandler(this.FrmAddItem_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button BtnAdd;
        private System.Windows.Forms.Button BtnClose;
        private System.Windows.Forms.Label LblWinTitle;
        private System.Windows.Forms.TextBox TxtWinTitleValue;
        private System.Windows.Forms.Label LblClassName;
        private System.Windows.Forms.TextBox TxtClassNameValue;
        private System.Windows.Forms.TextBox TxtPosYValue;
        private System.Windows.Forms.Label LblPosY;
        private System.Windows.Forms.TextBox TxtPosXValue;
        private System.Windows.Forms.Label LblPosX;
        private System.Windows.Forms.Timer TimRefreshPos;
        private System.Windows.Forms.Label LblTips1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox ChkSimulateMouseClick;
    }
}
