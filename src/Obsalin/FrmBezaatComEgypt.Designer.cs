namespace Obsalin
{
    partial class FrmBezaatComEgypt
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.LblSearchKeyword = new Sunny.UI.UILabel();
            this.SearchKeyword = new Sunny.UI.UITextBox();
            this.LblCategory = new Sunny.UI.UILabel();
            this.Category = new Sunny.UI.UITextBox();
            this.LblTargetLimit = new Sunny.UI.UILabel();
            this.TargetLimit = new Sunny.UI.UITextBox();
            this.BtnSetting = new Sunny.UI.UISymbolButton();
            this.Grid = new System.Windows.Forms.DataGridView();
            this.LstLog = new System.Windows.Forms.ListBox();
            this.LblCount = new Sunny.UI.UILabel();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
            this.SuspendLayout();
            this.LblSearchKeyword.AutoSize = true;
            this.LblSearchKeyword.Location = new System.Drawing.Point(12, 15);
            this.LblSearchKeyword.Name = "LblSearchKeyword";
            this.LblSearchKeyword.Text = "Search keyword";
            this.SearchKeyword.Location = new System.Drawing.Point(112, 12);
            this.SearchKeyword.Name = "SearchKeyword";
            this.SearchKeyword.Size = new System.Drawing.Size(160, 23);
            this.SearchKeyword.TabIndex = 0;
            this.LblCategory.AutoSize = true;
            this.LblCategory.Location = new System.Drawing.Point(288, 15);
            this.LblCategory.Name = "LblCategory";
            this.LblCategory.Text = "Category";
            this.Category.Location = new System.Drawing.Point(352, 12);
            this.Category.Name = "Category";
            this.Category.Size = new System.Drawing.Size(120, 23);
            this.Category.TabIndex = 1;
            this.LblTargetLimit.AutoSize = true;
            this.LblTargetLimit.Location = new System.Drawing.Point(488, 15);
            this.LblTargetLimit.Name = "LblTargetLimit";
            this.LblTargetLimit.Text = "Target limit";
            this.TargetLimit.Location = new System.Drawing.Point(568, 12);
            this.TargetLimit.Name = "TargetLimit";
            this.TargetLimit.Size = new System.Drawing.Size(60, 23);
            this.TargetLimit.TabIndex = 2;
            this.BtnSetting.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.BtnSetting.Location = new System.Drawing.Point(664, 10);
            this.BtnSetting.Name = "BtnSetting";
            this.BtnSetting.Size = new System.Drawing.Size(108, 27);
            this.BtnSetting.TabIndex = 3;
            this.BtnSetting.Text = "Settings";
            this.BtnSetting.Click += new System.EventHandler(this.BtnSetting_Click);
            this.Grid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.Grid.ReadOnly = true;
            this.Grid.Location = new System.Drawing.Point(12, 48);
            this.Grid.Name = "Grid";
            this.Grid.Size = new System.Drawing.Size(760, 300);
            this.Grid.TabIndex = 4;
            this.LstLog.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.LstLog.Location = new System.Drawing.Point(12, 356);
            this.LstLog.Name = "LstLog";
            this.LstLog.Size = new System.Drawing.Size(760, 120);
            this.LstLog.TabIndex = 5;
            this.LblCount.AutoSize = true;
            this.LblCount.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.LblCount.Location = new System.Drawing.Point(12, 484);
            this.LblCount.Name = "LblCount";
            this.ClientSize = new System.Drawing.Size(784, 510);
            this.Controls.Add(this.LblSearchKeyword);
            this.Controls.Add(this.SearchKeyword);
            this.Controls.Add(this.LblCategory);
            this.Controls.Add(this.Category);
            this.Controls.Add(this.LblTargetLimit);
            this.Controls.Add(this.TargetLimit);
            this.Controls.Add(this.BtnSetting);
            this.Controls.Add(this.Grid);
            this.Controls.Add(this.LstLog);
            this.Controls.Add(this.LblCount);
            this.Name = "FrmBezaatComEgypt";
            this.Text = "Bezaat.com Egypt";
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Sunny.UI.UILabel LblSearchKeyword;
        private Sunny.UI.UITextBox SearchKeyword;
        private Sunny.UI.UILabel LblCategory;
        private Sunny.UI.UITextBox Category;
        private Sunny.UI.UILabel LblTargetLimit;
        private Sunny.UI.UITextBox TargetLimit;
        private Sunny.UI.UISymbolButton BtnSetting;
        private System.Windows.Forms.DataGridView Grid;
        private System.Windows.Forms.ListBox LstLog;
        private Sunny.UI.UILabel LblCount;
    }
}
