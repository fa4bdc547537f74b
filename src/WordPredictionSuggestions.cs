using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace WordPredictionSuggestionControl
{
    /// <summary>
    /// This form is placed under the currently typed word on the target form and presents a list
    /// of suggested words for completing the current word currently being typed. As the user types
    /// more characters, the current word is handed off to this form which, in turn, presents a list
    /// of words that match the characters typed in the current word. If the user wants to continue,
    /// but does not want to chose any word in this list, then the form should end editing mode and
    /// return focus back to the target form without inserting any new text.
    /// If the user makes a choice from the list, then the form will return this choice to the target
    /// form which will then add it to the position in the current word.
    /// </summary>
    public partial class WordPredictionSuggestions : Form
    {
        /// <summary>
        /// The host supplies this to speak text aloud. Each call here is skipped when it is not
        /// set.
        /// </summary>
        public delegate void SpeakThisWord(string word);
        public SpeakThisWord SpeakMe;

        private int _configurationCheckSum;
        private bool _ignoreActivationEvents;
        private bool _escapeClosesFocusedList;
        private bool _useCtrlDownArrow;
        private bool _configuredBorder;
        private double _configuredOpacity;
        private bool _stopTalking;
        private Size _previousListSize;
        private readonly List<string> _suggestedWords;
        private readonly Dictionary<string, Color> _wordColors; // This holds word color assignments to color the words in the list box
        private bool _inPositionSettingMode;
        private Point _offset;
        private string _lastContextMenuTextRead = string.Empty;

        public delegate void WordSelectedHandler(object sender, WordSelectedArgs e);

        public event WordSelectedHandler OnWordSelected;

        public delegate void ShowWordListDefinitionHandler(object sender, WordSelectedArgs e);

        public event ShowWordListDefinitionHandler OnShowWordListDefinition;

        public delegate void TrainingSelectedHandler(Object sender, EventArgs e);
        public delegate void ReturnToOwner(Object sender, EventArgs e);

        public event TrainingSelectedHandler OnTrainingSelected;

        public event ReturnToOwner OnReturnToOwner;

        public delegate void ActivationKeySelectedHandler(Object sender, EventArgs e);

        public event ActivationKeySelectedHandler OnActivationKeySelected;

        public bool UseCtrlDownArrow
        {
            get => _useCtrlDownArrow;
            set
            {
                _useCtrlDownArrow = value;
                UpdateSelectionKey();
            }
        }

        public bool EscapeClosesFocusedList
        {
            get => _escapeClosesFocusedList;
            set
            {
                _escapeClosesFocusedList = value;
                SetEscapeClosesListWindowCheckState();
            }
        }

        public ControlPositionSetting PositionSetting
        {
            get => _positionSetting;
            set
            {
                _positionSetting = value;
                HandlePositionSettingChange();
            }
        }

        public int MaxVisibleWords { get; set; }

        public int UnderOrAfterWordPositionOffset { get; set; }

        public bool ConfiguredBorder
        {
            get => _configuredBorder;
            set
            {
                _configuredBorder = value;
                UpdateShowBorder();
            }
        }

        public double ConfiguredOpacity
        {
            get => _configuredOpacity;
            set
            {
                _configuredOpacity = value;
                UpdateOpacity();
            }
        }

        public Point FixedPositionLocation { get; set; }


        /// <summary>
        /// Returns true if the window is visible and the list control on the window is focused.
        /// </summary>
        public bool IsActive => Visible && _suggestionsListBox.Focused;

        /// <summary>
        /// This control has the characteristic that it may be tweaked with settings. Upon shutdown,
        /// the host control checks to see if the user made any changes. If so, the changes are
        /// persisted to some configuration file (settings). This method provides a means to calcualte
        /// the controls's current configuration checksum, where the checksum is the sum of the relevent
        /// configurable properties in the form. At construction time, the configuration check sum
        /// initialized to -1. This indicates that the form is in its default configuration.
        /// </summary>
        public bool HasConfigurationChanges =>
            _configurationCheckSum != -1 && _configurationCheckSum != CalculateConfigurationCheckSum();

        public WordPredictionSuggestions()
        {
            // A value of -1 means no baseline has been recorded yet, and HasConfigurationChanges
            // reports false until the form is first positioned.
            _configurationCheckSum = -1;

            DoubleBuffered = true;
            InitializeComponent();
            // The form starts at the list's size. SizeSuggestionForm sets its real height before
            // the first show.
            Size = _suggestionsListBox.Size;

            // Initialized to List under the currently typed word
            PositionSetting = ControlPositionSetting.UnderWord;

            _suggestedWords = new List<string>();

            // Owner drawing is needed so each word can get its own background colour.
            _suggestionsListBox.DrawMode = DrawMode.OwnerDrawFixed;
            _suggestionsListBox.ItemHeight = 16;
            _suggestionsListBox.DrawItem += DrawList;

            _wordColors = new Dictionary<string, Color>();

            _moveToFixedPositionLabel.Width = Width;
            _moveToFixedPositionLabel.Visible = false;

            if (PositionSetting == ControlPositionSetting.FixedPosition && FixedPositionLocation != null)
            {
                Location = FixedPositionLocation;
            }

            // Initialize defaults
            MaxVisibleWords = 15;
            UnderOrAfterWordPositionOffset = 30;
            _positionUnderCurrentWordToolStripMenuItem.Checked = true;
            ConfiguredBorder = true;
            ConfiguredOpacity = 1.0;
            UpdateShowBorder();
            UpdateOpacity();
            SetEscapeClosesListWindowCheckState();
            UpdateSelectionKey();
            SetContextMenuEventHandlers();
            Visible = false;
        }

        /// <summary>
        /// Positions the suggestion control based upon the desired user placement desired.
        /// In default mode, this means the control will be positioned just under the currently
        /// typed word on the target form.
        /// </summary>
        /// <param name="x">Relative x coordinate of the suggestion form.</param>
        /// <param name="y">Relative y coordinate of the suggestion form.</param>
        /// <param name="visible">Passing true will show the form if there are any suggested words.
        /// Passing false will update the suggestion form list without changing its displayed state.</param>
        public void PositionSuggestionForm(int x, int y, bool visible)
        {
            // The baseline checksum is taken lazily on the first positioning call rather than in
            // the constructor. That way, settings the host applies after construction count as the
            // starting configuration, and only later changes report as configuration changes.
            if (_configurationCheckSum == -1)
            {
                _configurationCheckSum = CalculateConfigurationCheckSum();
            }

            // This flag suppresses the Activated and Deactivate handlers while the form is shown
            // and refreshed here. Without it, showing the window would force full opacity and
            // select the first word.
            _ignoreActivationEvents = true;
            RefreshSuggestionControl();

            // With no suggestions the window is hidden and its size and location are left
            // untouched.
            if (_suggestionsListBox.Items.Count == 0)
            {
                Hide();
            }
            else
            {
                SizeSuggestionForm();

                if (PositionSetting == ControlPositionSetting.FixedPosition)
                {
                    Location = FixedPositionLocation;
                }
                else
                {
                    if (PositionSetting == ControlPositionSetting.UnderWord)
                    {
                        // The UnderWord setting shifts the window down by the offset, and
                        // AfterWord shifts it right. With the default of 30, a word at (100, 200)
                        // puts the list at (100, 230) or (130, 200).
                        y += UnderOrAfterWordPositionOffset;
                    }

                    if (PositionSetting == ControlPositionSetting.AfterWord)
                    {
                        x += UnderOrAfterWordPositionOffset;
                    }

                    Location = new Point(x, y);
                }

                Opacity = ConfiguredOpacity;
                UpdateShowBorder();
                // Passing false refreshes the list but keeps the window hidden.
                Visible = visible;
                if (visible)
                {
                    Show();
                    BringToFront();
                }

                Refresh();
                TopMost = true;
                // After showing, the owner is told to take focus back so typing continues in the
                // target. The list gains focus only when the user moves into it.
                OnReturnToOwner?.Invoke(this, EventArgs.Empty);
            }

            // This clears the flag once positioning is done. Deactivate may already have cleared
            // it, because it resets the flag when it swallows one event.
            _ignoreActivationEvents = false;
        }

        /// <summary>
        /// Adds a word for controlled prediction.
        /// </summary>
        /// <param name="word">New word to add to list.</param>
        /// <param name="color">Color of word.</param>
        /// <param name="count">Incremented count of total word predictions.</param>
        public void AddWordSuggestion(string word, Color? color, ref int count)
        {
            // Duplicates are ignored and count is left unchanged. This check also keeps
            // _wordColors.Add from throwing on a repeated key.
            if (_suggestedWords.Contains(word))
            {
                return;
            }

            _suggestedWords.Add(word);
            if (color != null)
            {
                _wordColors.Add(word, color.Value);
            }

            count += 1;
        }

        public void Clear()
        {
            _suggestedWords.Clear();
            _wordColors.Clear();
            _suggestionsListBox.Items.Clear();
            Refresh();
        }

        public void RefreshSuggestionControl()
        {
            _suggestionsListBox.BeginUpdate();
            _suggestionsListBox.Items.Clear();
            if (_suggestedWords.Count > 0)
            {
                _suggestionsListBox.Items.AddRange(_suggestedWords.ToArray());
            }

            _suggestionsListBox.EndUpdate();
            _suggestionsListBox.Refresh();
        }

        private void UpdateShowBorder()
        {
            FormBorderStyle = ConfiguredBorder ? FormBorderStyle.FixedToolWindow : FormBorderStyle.None;
            _borderToolStripMenuItem.Checked = ConfiguredBorder;
        }

        private void UpdateOpacity()
        {
            Opacity = ConfiguredOpacity;
            // Opacity moves in steps of 0.25. The menu disables Decrease at 0.25 and Increase at
            // 1.0, so menu use keeps it between those limits.
            _decreaseOpacityToolStripMenuItem.Enabled = ConfiguredOpacity > 0.25;
            _increaseOpacityToolStripMenuItem.Enabled = ConfiguredOpacity < 1.0;
        }

        private void UpdateSelectionKey()
        {
            _setSelectKeyDownArrowToolStripMenuItem.Checked = !UseCtrlDownArrow;
            _setSelectKeyCtrlDownArrowToolStripMenuItem.Checked = UseCtrlDownArrow;
            // The host is notified on every change of select key so it can rebind the key that
            // moves focus into the list.
            OnActivationKeySelected?.Invoke(this, EventArgs.Empty);
        }

        private ControlPositionSetting _positionSetting;

        private void HandlePositionSettingChange()
        {
            switch (_positionSetting)
            {
                case ControlPositionSetting.UnderWord:
                    _positionUnderCurrentWordToolStripMenuItem.Checked = true;
                    _positionAfterCurrentWordToolStripMenuItem.Checked = false;
                    _positionSetFixedToolStripMenuItem.Checked = false;
                    break;
                case ControlPositionSetting.AfterWord:
                    _positionUnderCurrentWordToolStripMenuItem.Checked = false;
                    _positionAfterCurrentWordToolStripMenuItem.Checked = true;
                    _positionSetFixedToolStripMenuItem.Checked = false;
                    break;
                case ControlPositionSetting.FixedPosition:
                    _positionUnderCurrentWordToolStripMenuItem.Checked = false;
                    _positionAfterCurrentWordToolStripMenuItem.Checked = false;
                    _positionSetFixedToolStripMenuItem.Checked = true;
                    break;
            }
        }

        private void SizeSuggestionForm()
        {
            _previousListSize = _suggestionsListBox.Size;

            var countVisibleWords = _suggestionsListBox.Items.Count;
            if (countVisibleWords > MaxVisibleWords)
            {
                countVisibleWords = MaxVisibleWords;
            }

            // The list box pads the top of the list by half a line height, and the bottom of the list
            // by one full line height.
            int listHeight = (_suggestionsListBox.ItemHeight * countVisibleWords) + (_suggestionsListBox.ItemHeight / 2);

            // The list and form are resized only when the computed size differs from the current
            // one, which avoids needless relayout on every keystroke.
            if (new Size(_suggestionsListBox.Width, listHeight) != _previousListSize)
            {
                _suggestionsListBox.Height = listHeight;
                // The form is 8 pixels taller than the list to leave room for the list's offset
                // and the border.
                Size = new Size(_suggestionsListBox.Width, _suggestionsListBox.Size.Height + 8);
            }
        }

        /// <summary>
        /// This method uses the device graphics of the list box to preset some options for the
        /// list entries, and then renders the list.
        /// </summary>
        /// <param name="sender">The list box whose entries are to be drawn.</param>
        /// <param name="args">The event related arguments.</param>
        private void DrawList(object sender, DrawItemEventArgs args)
        {
            // An index of -1 means the list box is painting with no item, so there is nothing to
            // draw.
            if (args.Index < 0)
            {
                return;
            }

            var rect = args.Bounds;
            if ((args.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                args.Graphics.FillRectangle(Brushes.LightCyan, rect);
            }
            else
            {
                // The colour is looked up by list box index in _suggestedWords. This relies on
                // RefreshSuggestionControl loading the items in the same order as that list.
                using (var backgroundBrush = _wordColors.ContainsKey(_suggestedWords[args.Index])
                    ? new SolidBrush(_wordColors[_suggestedWords[args.Index]])
                    : new SolidBrush(_suggestionsListBox.BackColor))
                {
                    args.Graphics.FillRectangle(backgroundBrush, rect);
                }
            }

            // Grey text marks the list as inactive while the window is being placed.
            var fontBrush = _inPositionSettingMode ? Brushes.LightGray : Brushes.Black;
            args.Graphics.DrawString(_suggestionsListBox.Items[args.Index].ToString(), args.Font, fontBrush, rect);
        }

        private string AddEnabledStatusDescriptive(string baseText, bool enabled)
        {
            // Spoken menu text must not be empty. The result reads like "Border -  enabled.".
            if (string.IsNullOrEmpty(baseText))
            {
                throw new ArgumentException("The provided base text cannot be empty.");
            }
            return $"{baseText} - {(enabled ? " enabled." : " disabled.")}";
        }

        private void SpeakBooleanContextListItem(string baseText, bool enabled)
        {
            SpeakMe?.Invoke(AddEnabledStatusDescriptive(baseText, enabled));
        }

        private bool RequiresEnabledStatusAddedToDescriptive(ToolStripMenuItem tsi)
        {
            if (tsi == null)
            {
                return false;
            }
            // These are the items whose check mark carries meaning, so their spoken text includes
            // the state.
            return tsi == _escapeClosesListWindowToolStripMenuItem ||
                   tsi == _positionAfterCurrentWordToolStripMenuItem ||
                   tsi == _positionUnderCurrentWordToolStripMenuItem ||
                   tsi == _positionSetFixedToolStripMenuItem ||
                   tsi == _setSelectKeyCtrlDownArrowToolStripMenuItem ||
                   tsi == _setSelectKeyDownArrowToolStripMenuItem ||
                   tsi == _borderToolStripMenuItem;
        }

        private void HandleSuggestedWordSelection()
        {
            if (OnWordSelected == null)
            {
                return;
            }

            if (_suggestionsListBox.SelectedIndex < 0)
            {
                return;
            }

            // SelectedItem is not null here because SelectedIndex was checked to be at least 0.
            var wordArg = new WordSelectedArgs(_suggestionsListBox.SelectedItem.ToString());
            OnWordSelected(this, wordArg);
            // The list is cleared and hidden only after the handler has taken the word from the
            // args.
            Clear();
            Hide();
        }

        private string HandleShowWordListDefinitionRequest()
        {
            if (OnShowWordListDefinition == null)
            {
                return string.Empty;
            }

            if (_suggestionsListBox.SelectedIndex < 0)
            {
                return string.Empty;
            }

            var wordArg = new WordSelectedArgs(_suggestionsListBox.SelectedItem.ToString());
            OnShowWordListDefinition(this, wordArg);

            // The handler may replace SelectedWord in the args. The returned value picks which
            // item is selected afterwards, falling back to the first item when it is empty or not
            // in the list.
            return wordArg.SelectedWord; 
        }

        private void HandleContextMenuRequest(Point pos)
        {
            // This keeps a second request from reopening a menu that is already showing.
            if (_contextMenuStrip.Visible)
            {
                return;
            }

            _contextMenuStrip.Show(this, pos);
        }

        private void HandleMoveViaArrowKeys(Keys keyCode)
        {
            Point newPosition;
            switch (keyCode)
            {
                case Keys.Up:
                    // Each arrow key moves the window 10 pixels. Other keys leave it where it is.
                    newPosition = new Point(Location.X, Location.Y - 10);
                    break;
                case Keys.Down:
                    newPosition = new Point(Location.X, Location.Y + 10);
                    break;
                case Keys.Left:
                    newPosition = new Point(Location.X - 10, Location.Y);
                    break;
                case Keys.Right:
                    newPosition = new Point(Location.X + 10, Location.Y);
                    break;
                default:
                    return;
            }
            Location = newPosition;
        }

        private void SetSuggestionListLocation()
        {
            // Resizing and refreshing can raise activation events, so they are ignored here.
            _ignoreActivationEvents = true;
            _inPositionSettingMode = false;
            // The current location becomes the one used by PositionSuggestionForm when the setting
            // is FixedPosition.
            FixedPositionLocation = Location;
            _moveToFixedPositionLabel.Visible = false;
            Size = _suggestionsListBox.Size;
            Refresh();
        }

        private void SetEscapeClosesListWindowCheckState()
        {
            _escapeClosesListWindowToolStripMenuItem.Checked = EscapeClosesFocusedList;
        }

        /// <summary>
        /// The "checksum" is the sum of the character codes of all settings joined into one string,
        /// so each flag adds a fixed amount and each number adds the codes of its digits. For
        /// example, UseCtrlDownArrow adds "UCT" = 85 + 67 + 84 = 236, and a MaxVisibleWords of 15
        /// adds '1' + '5' = 49 + 53 = 102.
        /// </summary>
        private int CalculateConfigurationCheckSum()
        {
            return string.Join(string.Empty, UseCtrlDownArrow ? "UCT" : string.Empty,
                EscapeClosesFocusedList ? "ECT" : string.Empty,
                PositionSetting,
                MaxVisibleWords,
                UnderOrAfterWordPositionOffset,
                ConfiguredBorder ? "CBT" : string.Empty,
                ConfiguredOpacity,
                FixedPositionLocation.X,
                FixedPositionLocation.Y).Sum(x => x);
        }

        private void WordPredictionsSuggestions_Activated(object sender, EventArgs e)
        {
            if (_ignoreActivationEvents)
            {
                return;
            }

            // While the list has focus it is drawn fully opaque and the first word is selected, so
            // Enter can pick it at once. Deactivate restores the configured opacity and clears the
            // selection.
            Opacity = 1.0;
            Visible = true;
            if (_suggestionsListBox.Items.Count > 0)
            {
                _suggestionsListBox.SelectedIndex = 0;
            }
        }

        private void WordPredictionsSuggestions_Deactivate(object sender, EventArgs e)
        {
            // This swallows one deactivation caused by the form's own showing or menu handling,
            // and re-arms normal handling.
            if (_ignoreActivationEvents)
            {
                _ignoreActivationEvents = false;
                return;
            }

            Opacity = ConfiguredOpacity;
            _suggestionsListBox.ClearSelected();
            Refresh();
        }

        private void _suggestionsListBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape always notifies the owner so focus can return to the typing target. It hides
            // the window only when EscapeClosesFocusedList is set.
            if (e.KeyCode == Keys.Escape)
            {
                // Let the suggestion list form's owner know the list has been escaped.
                e.Handled = true;
                OnReturnToOwner?.Invoke(this, EventArgs.Empty);
                if (EscapeClosesFocusedList)
                {
                    Hide();
                }

                return;
            }

            if (_inPositionSettingMode)
            {
                if (e.KeyCode == Keys.Return)
                {
                    SetSuggestionListLocation();
                }
                if (e.KeyCode >= Keys.Up || e.KeyCode <= Keys.Down)
                {
                    HandleMoveViaArrowKeys(e.KeyCode);
                }

                e.Handled = true;
                return;
            }

            if (e.KeyCode == Keys.Return)
            {
                HandleSuggestedWordSelection();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Apps || e.KeyData == (Keys.Shift | Keys.F10))
            {
                // Request to show the context menu.
                HandleContextMenuRequest(new Point(Width + 5, 0));
                e.Handled = true;
            }
        }

        /// <summary>
        /// Double-click with the mouse makes a word selection. This is similar to keyboard
        /// selection of a word (highlight the word, and press Enter).
        /// </summary>
        /// <param name="sender">List box doubl;e-clicked.</param>
        /// <param name="e">Associated mouse event args.</param>
        private void _suggestionsListBox_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            HandleSuggestedWordSelection();
        }

        /// <summary>
        /// Right-clicking with the mouse brings up the form's context menu. The right click
        /// also manufacturer a mouse down event prior to the right-click event, so the selected
        /// list item is defined by the time the context menu comes up.
        /// </summary>
        /// <param name="sender">List box receiving right-click.</param>
        /// <param name="e">Associated mouse event args.</param>
        private void _suggestionsListBox_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                HandleContextMenuRequest(new Point(e.X, e.Y));
            }
        }

        private void _positionUnderCurrentWordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Picking a menu item moves focus back to the list. The flag keeps that reactivation
            // from resetting the selection and opacity.
            _ignoreActivationEvents = true;
            PositionSetting = ControlPositionSetting.UnderWord;
            SpeakBooleanContextListItem(_positionUnderCurrentWordToolStripMenuItem.Text, true);
        }

        private void _positionAfterCurrentWordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _ignoreActivationEvents = true;
            PositionSetting = ControlPositionSetting.AfterWord;
            SpeakBooleanContextListItem(_positionAfterCurrentWordToolStripMenuItem.Text, true);
        }

        private void _positionSetFixedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _ignoreActivationEvents = true;
            PositionSetting = ControlPositionSetting.FixedPosition;
            // Fixed-position mode shows the drag label, greys the words, and routes keys to move
            // the window. Enter or a double-click on the label stores the location.
            _inPositionSettingMode = true;
            _moveToFixedPositionLabel.Width = Width;
            _moveToFixedPositionLabel.Visible = true;
            SpeakBooleanContextListItem(_positionSetFixedToolStripMenuItem.Text, true);
        }

        private void _moveToFixedPositionLabel_DoubleClick(object sender, EventArgs e)
        {
            SetSuggestionListLocation();
        }

        private void _moveToFixedPositionLabel_MouseDown(object sender, MouseEventArgs e)
        {
            _offset = new Point(e.X, e.Y);
        }

        private void _moveToFixedPositionLabel_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            // The offset recorded on mouse down keeps the grab point under the pointer while the
            // window is dragged.
            Location = new Point(Location.X + e.X - _offset.X, Location.Y + e.Y - _offset.Y);
        }

        private void _trainToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (OnTrainingSelected == null)
            {
                return;
            }

            OnTrainingSelected(this, EventArgs.Empty);
        }

        private void _borderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ConfiguredBorder = !ConfiguredBorder;
            UpdateShowBorder();
            SpeakBooleanContextListItem(_borderToolStripMenuItem.Text, ConfiguredBorder);
        }

        private void _increaseOpacityToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ConfiguredOpacity < 1.0)
            {
                ConfiguredOpacity += .25;
            }
            UpdateOpacity();
        }

        private void _decreaseOpacityToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ConfiguredOpacity > 0.0)
            {
                ConfiguredOpacity -= .25;
            }
            UpdateOpacity();
        }

        private void _setSelectKeyDownArrowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UseCtrlDownArrow = false;
            UpdateSelectionKey();
            SpeakBooleanContextListItem(_setSelectKeyDownArrowToolStripMenuItem.Text, true);
        }

        private void _setSelectKeyCtrlDownArrowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UseCtrlDownArrow = true;
            UpdateSelectionKey();
            SpeakBooleanContextListItem(_setSelectKeyCtrlDownArrowToolStripMenuItem.Text, true);
        }

        private void _escapeClosesListWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EscapeClosesFocusedList = !EscapeClosesFocusedList;
            SpeakBooleanContextListItem(_escapeClosesListWindowToolStripMenuItem.Text, EscapeClosesFocusedList);
        }

        private void _suggestionsListBox_SelectedValueChanged(object sender, EventArgs e)
        {
            if (_stopTalking)
            {
                return;
            }
            // Every change of selected word is spoken through SpeakMe, when the host sets it.
            if (_suggestionsListBox.SelectedItem != null && !string.IsNullOrEmpty(_suggestionsListBox.SelectedItem.ToString()))
            {
                SpeakMe?.Invoke(_suggestionsListBox.SelectedItem.ToString());
                _stopTalking = false;
            }
        }

        private void SetContextMenuEventHandlers()
        {
            _trainToolStripMenuItem.Paint += ContextMenuStripMenuItem_Paint;
            _positionToolStripMenuItem.Paint += ContextMenuStripMenuItem_Paint;
            _borderToolStripMenuItem.Paint += ContextMenuStripMenuItem_Paint;
            _opacityToolStripMenuItem.Paint += ContextMenuStripMenuItem_Paint;
            _selectKeyToolStripMenuItem.Paint += ContextMenuStripMenuItem_Paint;
            _escapeClosesListWindowToolStripMenuItem.Paint += ContextMenuStripMenuItem_Paint;
            _showWordListDefinitionToolStripMenuItem.Paint += ContextMenuStripMenuItem_Paint;
            _positionAfterCurrentWordToolStripMenuItem.Paint += ContextMenuStripMenuItem_Paint;
            _positionUnderCurrentWordToolStripMenuItem.Paint += ContextMenuStripMenuItem_Paint;
            _positionSetFixedToolStripMenuItem.Paint += ContextMenuStripMenuItem_Paint;
            _increaseOpacityToolStripMenuItem.Paint += ContextMenuStripMenuItem_Paint;
            _decreaseOpacityToolStripMenuItem.Paint += ContextMenuStripMenuItem_Paint;
            _setSelectKeyDownArrowToolStripMenuItem.Paint += ContextMenuStripMenuItem_Paint;
            _setSelectKeyCtrlDownArrowToolStripMenuItem.Paint += ContextMenuStripMenuItem_Paint;
        }

        private void ContextMenuStripMenuItem_Paint(object sender, PaintEventArgs e)
        {
            if (!(sender is ToolStripMenuItem menuItem))
            {
                return;
            }

            if (menuItem.Selected)
            {
                // A parent item whose submenu is open stays quiet, so only the item inside the
                // submenu is spoken.
                if (menuItem.HasDropDownItems && menuItem.DropDown.Visible)
                {
                    return;
                }

                var textToRead = menuItem.Text;
                // Option items get "enabled" or "disabled" appended from their check state, so the
                // listener hears the current setting.
                if (RequiresEnabledStatusAddedToDescriptive(menuItem))
                {
                    textToRead = AddEnabledStatusDescriptive(textToRead, menuItem.Checked);
                }

                // Menu items repaint often while hovered. This speaks an item only when its text
                // differs from the last text spoken, so a repaint does not repeat it.
                if (textToRead.Equals(_lastContextMenuTextRead))
                {
                    return;
                }

                _lastContextMenuTextRead = textToRead;
                SpeakMe?.Invoke(_lastContextMenuTextRead);
            }
        }

        private void _showWordListDefinitionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This suppresses speech from the selection change below, so the reselected word is
            // not spoken again.
            _stopTalking = true;
            var nextSelectedText = HandleShowWordListDefinitionRequest();
            if (_suggestionsListBox.Items.Count > 0)
            {
                _suggestionsListBox.SelectedIndex =
                    !string.IsNullOrEmpty(nextSelectedText) &&
                    _suggestionsListBox.Items.Contains(nextSelectedText)
                        ? _suggestionsListBox.Items.IndexOf(nextSelectedText)
                        : 0;
            }
            _stopTalking = false;
        }
    }
}
