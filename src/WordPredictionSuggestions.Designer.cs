using System.Windows.Forms;

namespace WordPredictionSuggestionControl
{
    public partial class WordPredictionSuggestions
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ListBox _suggestionsListBox;
        private ContextMenuStrip _contextMenuStrip;
        private ToolStripMenuItem _positionToolStripMenuItem;
        private ToolStripMenuItem _positionUnderCurrentWordToolStripMenuItem;
        private ToolStripMenuItem _positionAfterCurrentWordToolStripMenuItem;
        private ToolStripMenuItem _positionSetFixedToolStripMenuItem;
        private ToolStripMenuItem _trainToolStripMenuItem;
        private Label _moveToFixedPositionLabel;
        private ToolStripMenuItem _borderToolStripMenuItem;
        private ToolStripMenuItem _opacityToolStripMenuItem;
        private ToolStripMenuItem _increaseOpacityToolStripMenuItem;
        private ToolStripMenuItem _decreaseOpacityToolStripMenuItem;
        private ToolStripMenuItem _selectKeyToolStripMenuItem;
        private ToolStripMenuItem _setSelectKeyDownArrowToolStripMenuItem;
        private ToolStripMenuItem _setSelectKeyCtrlDownArrowToolStripMenuItem;
        private ToolStripMenuItem _escapeClosesListWindowToolStripMenuItem;
        private ToolStripMenuItem _showWordListDefinitionToolStripMenuItem;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._suggestionsListBox = new System.Windows.Forms.ListBox();
            this._contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._trainToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._showWordListDefinitionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._positionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._positionUnderCurrentWordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._positionAfterCurrentWordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._positionSetFixedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._opacityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._increaseOpacityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._decreaseOpacityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._borderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._selectKeyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._setSelectKeyDownArrowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._setSelectKeyCtrlDownArrowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._escapeClosesListWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._moveToFixedPositionLabel = new System.Windows.Forms.Label();
            this._contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // _suggestionsListBox
            // 
            this._suggestionsListBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._suggestionsListBox.FormattingEnabled = true;
            this._suggestionsListBox.Location = new System.Drawing.Point(0, 1);
            this._suggestionsListBox.Name = "_suggestionsListBox";
            this._suggestionsListBox.Size = new System.Drawing.Size(215, 169);
            this._suggestionsListBox.TabIndex = 0;
            this._suggestionsListBox.SelectedValueChanged += new System.EventHandler(this._suggestionsListBox_SelectedValueChanged);
            this._suggestionsListBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this._suggestionsListBox_KeyDown);
            this._suggestionsListBox.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this._suggestionsListBox_MouseDoubleClick);
            this._suggestionsListBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this._suggestionsListBox_MouseDown);
            // 
            // _contextMenuStrip
            // 
            this._contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._trainToolStripMenuItem,
            this._showWordListDefinitionToolStripMenuItem,
            this._positionToolStripMenuItem,
            this._opacityToolStripMenuItem,
            this._borderToolStripMenuItem,
            this._selectKeyToolStripMenuItem,
            this._escapeClosesListWindowToolStripMenuItem});
            this._contextMenuStrip.Name = "_contextMenuStrip";
            this._contextMenuStrip.Size = new System.Drawing.Size(216, 158);
            // 
            // _trainToolStripMenuItem
            // 
            this._trainToolStripMenuItem.Name = "_trainToolStripMenuItem";
            this._trainToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this._trainToolStripMenuItem.Text = "Train";
            this._trainToolStripMenuItem.Click += new System.EventHandler(this._trainToolStripMenuItem_Click);
            // 
            // _showWordListDefinitionToolStripMenuItem
            // 
            this._showWordListDefinitionToolStripMenuItem.Name = "_showWordListDefinitionToolStripMenuItem";
            this._showWordListDefinitionToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this._showWordListDefinitionToolStripMenuItem.Text = "Show Word List Definition";
            this._showWordListDefinitionToolStripMenuItem.Click += new System.EventHandler(this._showWordListDefinitionToolStripMenuItem_Click);
            //
            // _positionToolStripMenuItem
            //
            this._positionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._positionUnderCurrentWordToolStripMenuItem,
            this._positionAfterCurrentWordToolStripMenuItem,
            this._positionSetFixedToolStripMenuItem});
            this._positionToolStripMenuItem.Name = "_positionToolStripMenuItem";
            this._positionToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this._positionToolStripMenuItem.Text = "Position";
            // 
            // _positionUnderCurrentWordToolStripMenuItem
            // 
            this._positionUnderCurrentWordToolStripMenuItem.CheckOnClick = true;
            this._positionUnderCurrentWordToolStripMenuItem.Name = "_positionUnderCurrentWordToolStripMenuItem";
            this._positionUnderCurrentWordToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this._positionUnderCurrentWordToolStripMenuItem.Text = "Under Current Word";
            this._positionUnderCurrentWordToolStripMenuItem.Click += new System.EventHandler(this._positionUnderCurrentWordToolStripMenuItem_Click);
            // 
            // _positionAfterCurrentWordToolStripMenuItem
            // 
            this._positionAfterCurrentWordToolStripMenuItem.CheckOnClick = true;
            this._positionAfterCurrentWordToolStripMenuItem.Name = "_positionAfterCurrentWordToolStripMenuItem";
            this._positionAfterCurrentWordToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this._positionAfterCurrentWordToolStripMenuItem.Text = "After Current Word";
            this._positionAfterCurrentWordToolStripMenuItem.Click += new System.EventHandler(this._positionAfterCurrentWordToolStripMenuItem_Click);
            // 
            // _positionSetFixedToolStripMenuItem
            // 
            this._positionSetFixedToolStripMenuItem.Name = "_positionSetFixedToolStripMenuItem";
            this._positionSetFixedToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this._positionSetFixedToolStripMenuItem.Text = "Set Fixed Position";
            this._positionSetFixedToolStripMenuItem.Click += new System.EventHandler(this._positionSetFixedToolStripMenuItem_Click);
            // 
            // _opacityToolStripMenuItem
            // 
            this._opacityToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._increaseOpacityToolStripMenuItem,
            this._decreaseOpacityToolStripMenuItem});
            this._opacityToolStripMenuItem.Name = "_opacityToolStripMenuItem";
            this._opacityToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this._opacityToolStripMenuItem.Text = "Opacity";
            // 
            // _increaseOpacityToolStripMenuItem
            // 
            this._increaseOpacityToolStripMenuItem.Name = "_increaseOpacityToolStripMenuItem";
            this._increaseOpacityToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
            this._increaseOpacityToolStripMenuItem.Text = "Increase";
            this._increaseOpacityToolStripMenuItem.Click += new System.EventHandler(this._increaseOpacityToolStripMenuItem_Click);
            // 
            // _decreaseOpacityToolStripMenuItem
            // 
            this._decreaseOpacityToolStripMenuItem.Name = "_decreaseOpacityToolStripMenuItem";
            this._decreaseOpacityToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
            this._decreaseOpacityToolStripMenuItem.Text = "Decrease";
            this._decreaseOpacityToolStripMenuItem.Click += new System.EventHandler(this._decreaseOpacityToolStripMenuItem_Click);
            // 
            // _borderToolStripMenuItem
            // 
            this._borderToolStripMenuItem.Name = "_borderToolStripMenuItem";
            this._borderToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this._borderToolStripMenuItem.Text = "Border";
            this._borderToolStripMenuItem.Click += new System.EventHandler(this._borderToolStripMenuItem_Click);
            // 
            // _selectKeyToolStripMenuItem
            // 
            this._selectKeyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._setSelectKeyDownArrowToolStripMenuItem,
            this._setSelectKeyCtrlDownArrowToolStripMenuItem});
            this._selectKeyToolStripMenuItem.Name = "_selectKeyToolStripMenuItem";
            this._selectKeyToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this._selectKeyToolStripMenuItem.Text = "Set Select Key";
            // 
            // _setSelectKeyDownArrowToolStripMenuItem
            // 
            this._setSelectKeyDownArrowToolStripMenuItem.Name = "_setSelectKeyDownArrowToolStripMenuItem";
            this._setSelectKeyDownArrowToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this._setSelectKeyDownArrowToolStripMenuItem.Text = "Down Arrow";
            this._setSelectKeyDownArrowToolStripMenuItem.Click += new System.EventHandler(this._setSelectKeyDownArrowToolStripMenuItem_Click);
            // 
            // _setSelectKeyCtrlDownArrowToolStripMenuItem
            // 
            this._setSelectKeyCtrlDownArrowToolStripMenuItem.Name = "_setSelectKeyCtrlDownArrowToolStripMenuItem";
            this._setSelectKeyCtrlDownArrowToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this._setSelectKeyCtrlDownArrowToolStripMenuItem.Text = "Ctrl + Down Arrow";
            this._setSelectKeyCtrlDownArrowToolStripMenuItem.Click += new System.EventHandler(this._setSelectKeyCtrlDownArrowToolStripMenuItem_Click);
            // 
            // _escapeClosesListWindowToolStripMenuItem
            // 
            this._escapeClosesListWindowToolStripMenuItem.Name = "_escapeClosesListWindowToolStripMenuItem";
            this._escapeClosesListWindowToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this._escapeClosesListWindowToolStripMenuItem.Text = "Escape Closes List Window";
            this._escapeClosesListWindowToolStripMenuItem.Click += new System.EventHandler(this._escapeClosesListWindowToolStripMenuItem_Click);
            // 
            // _moveToFixedPositionLabel
            // 
            this._moveToFixedPositionLabel.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this._moveToFixedPositionLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._moveToFixedPositionLabel.Location = new System.Drawing.Point(-3, 1);
            this._moveToFixedPositionLabel.Name = "_moveToFixedPositionLabel";
            this._moveToFixedPositionLabel.Size = new System.Drawing.Size(366, 23);
            this._moveToFixedPositionLabel.TabIndex = 1;
            this._moveToFixedPositionLabel.Text = "Move to Position";
            this._moveToFixedPositionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._moveToFixedPositionLabel.DoubleClick += new System.EventHandler(this._moveToFixedPositionLabel_DoubleClick);
            this._moveToFixedPositionLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this._moveToFixedPositionLabel_MouseDown);
            this._moveToFixedPositionLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this._moveToFixedPositionLabel_MouseMove);
            // 
            // WordPredictionSuggestions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(350, 289);
            this.ControlBox = false;
            this.Controls.Add(this._moveToFixedPositionLabel);
            this.Controls.Add(this._suggestionsListBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WordPredictionSuggestions";
            this.Opacity = 0.3D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TopMost = true;
            this.Activated += new System.EventHandler(this.WordPredictionsSuggestions_Activated);
            this.Deactivate += new System.EventHandler(this.WordPredictionsSuggestions_Deactivate);
            this._contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
