/*
 * Exercises WordPredictionSuggestions through its public members and events and through its
 * designer controls reached by reflection. Control<T> reads a private field by name, and Raise
 * calls a protected On... method with the given args, so keys, mouse and paint events run the
 * form's own handlers without a message loop. Each test gets a fresh form from the field
 * initialiser, and xUnit calls Dispose after it. Parallel runs are turned off for the assembly, so
 * no two tests show forms at the same time.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WordPredictionSuggestionControl.Tests
{
    /// <summary>
    /// Drives the form as a host and a user would: its public members and events, menu items
    /// clicked, and keys and mouse events raised on the controls the designer wired.
    /// </summary>
    public class WordPredictionSuggestionsTests : IDisposable
    {
        private readonly WordPredictionSuggestions _form = new WordPredictionSuggestions();

        public void Dispose() => _form.Dispose();

        /// <summary>
        /// GetField returns null for a name that does not exist, so a renamed designer field makes
        /// the test fail with a NullReferenceException.
        /// </summary>
        private T Control<T>(string name) =>
            (T)typeof(WordPredictionSuggestions).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(_form);

        private ListBox List => Control<ListBox>("_suggestionsListBox");

        private Label Bar => Control<Label>("_moveToFixedPositionLabel");

        private ToolStripMenuItem Item(string name) => Control<ToolStripMenuItem>(name);

        /// <summary>
        /// Finds the non-public overload whose single parameter matches the runtime type of args,
        /// so a KeyEventArgs selects OnKeyDown(KeyEventArgs); calling it runs the handlers attached
        /// to that event.
        /// </summary>
        private static void Raise(object target, string method, EventArgs args) =>
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { args.GetType() }, null)
                .Invoke(target, new object[] { args });

        /// <summary>
        /// Every key in these tests is raised on the list box, not on the form.
        /// </summary>
        private void Key(Keys keys) => Raise(List, "OnKeyDown", new KeyEventArgs(keys));

        /// <summary>
        /// Adds each word with no colour and shows the form for the point (100, 200).
        /// </summary>
        private void ShowWords(params string[] words)
        {
            var count = 0;
            foreach (var word in words)
            {
                _form.AddWordSuggestion(word, null, ref count);
            }

            _form.PositionSuggestionForm(100, 200, true);
        }

        [Fact]
        public void OfferWords_ShowsEachWordOnceWithItsColour_AndHidesWithNone()
        {
            var returned = 0;
            _form.OnReturnToOwner += (s, e) => returned++;
            var count = 0;
            _form.AddWordSuggestion("apple", Color.Yellow, ref count);
            _form.AddWordSuggestion("apply", null, ref count);
            // A repeated word is ignored: count stays at 2 and apple keeps its first colour,
            // yellow.
            _form.AddWordSuggestion("apple", Color.Red, ref count);
            Assert.Equal(2, count);

            _form.PositionSuggestionForm(100, 200, true);

            Assert.True(_form.Visible);
            Assert.Equal(new object[] { "apple", "apply" }, List.Items.Cast<object>());
            // Client height divided by item height gives the rows shown, so two words make a list
            // two rows high.
            Assert.Equal(2, List.ClientSize.Height / List.ItemHeight);
            // Showing the list raised OnReturnToOwner once.
            Assert.Equal(1, returned);
            using (var bitmap = new Bitmap(50, 20))
            using (var graphics = Graphics.FromImage(bitmap))
            {
                // The pixel at (45, 8) lies inside the 16 pixel high bounds and right of the short
                // text, so it shows the item background: yellow for apple, and the list's
                // BackColor for apply, which was given null.
                var bounds = new Rectangle(0, 0, 50, 16);
                Raise(List, "OnDrawItem", new DrawItemEventArgs(graphics, List.Font, bounds, 0, DrawItemState.None));
                Assert.Equal(Color.Yellow.ToArgb(), bitmap.GetPixel(45, 8).ToArgb());
                Raise(List, "OnDrawItem", new DrawItemEventArgs(graphics, List.Font, bounds, 1, DrawItemState.None));
                Assert.Equal(List.BackColor.ToArgb(), bitmap.GetPixel(45, 8).ToArgb());
            }

            _form.Clear();
            // After Clear, positioning with true hides the form and leaves no items.
            _form.PositionSuggestionForm(100, 200, true);
            Assert.False(_form.Visible);
            Assert.Empty(List.Items);
        }

        [Fact]
        public void OfferWords_ListIsAtMostMaxVisibleWordsHigh_AndStaysHiddenWhenNotVisible()
        {
            _form.MaxVisibleWords = 3;
            var count = 0;
            foreach (var word in new[] { "a", "b", "c", "d", "e" })
            {
                _form.AddWordSuggestion(word, null, ref count);
            }

            // With false the form stays hidden even though all five words are loaded.
            _form.PositionSuggestionForm(100, 200, false);
            Assert.False(_form.Visible);
            Assert.Equal(5, List.Items.Count);

            _form.PositionSuggestionForm(100, 200, true);
            // Five words with MaxVisibleWords 3 give a list only three rows high.
            Assert.Equal(3, List.ClientSize.Height / List.ItemHeight);
        }

        [Fact]
        public void PlaceList_UnderAfterAndFixed_FromTheFirstShow()
        {
            ShowWords("apple");
            // Under the word the form sits 30 pixels below the point: (100, 200) gives (100, 230).
            Assert.Equal(new Point(100, 230), _form.Location);

            _form.PositionSetting = ControlPositionSetting.AfterWord;
            _form.PositionSuggestionForm(100, 200, true);
            // After the word it sits 30 pixels to the right on the same line: (130, 200).
            Assert.Equal(new Point(130, 200), _form.Location);

            _form.PositionSetting = ControlPositionSetting.FixedPosition;
            _form.FixedPositionLocation = new Point(300, 40);
            // FixedPosition ignores the point and uses FixedPositionLocation.
            _form.PositionSuggestionForm(100, 200, true);
            Assert.Equal(new Point(300, 40), _form.Location);
        }

        [Fact]
        public void PickWord_EnterOrDoubleClickRaisesWordSelected_ThenClearsAndHides()
        {
            var picked = new List<string>();
            _form.OnWordSelected += (s, e) => picked.Add(e.SelectedWord);
            ShowWords("apple", "apply");

            List.SelectedIndex = 1;
            // Return raises OnWordSelected with the selected word, then the list is emptied and
            // hidden.
            Key(Keys.Return);
            Assert.Equal(new[] { "apply" }, picked);
            Assert.Empty(List.Items);
            Assert.False(_form.Visible);

            ShowWords("apple", "apply");
            List.SelectedIndex = 0;
            // A left double click picks the selected item, here index 0.
            Raise(List, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0));
            Assert.Equal(new[] { "apply", "apple" }, picked);
            Assert.False(_form.Visible);
        }

        [Fact]
        public void PickWord_WithNoWordSelected_RaisesNothing()
        {
            var picked = 0;
            _form.OnWordSelected += (s, e) => picked++;
            ShowWords("apple");
            List.ClearSelected();

            // With no selection, Return raises nothing and the list stays shown.
            Key(Keys.Return);

            Assert.Equal(0, picked);
            Assert.True(_form.Visible);
        }

        [Fact]
        public void LeaveList_EscapeReturnsToOwner_AndHidesOnlyWhenSetFromTheMenu()
        {
            var returned = 0;
            ShowWords("apple");
            // The handler is attached after the show, so the show's own OnReturnToOwner is not
            // counted.
            _form.OnReturnToOwner += (s, e) => returned++;

            // By default Escape only returns to the owner and the list stays visible.
            Key(Keys.Escape);
            Assert.Equal(1, returned);
            Assert.True(_form.Visible);

            var item = Item("_escapeClosesListWindowToolStripMenuItem");
            // The menu item sets EscapeClosesFocusedList and checks itself; Escape then also hides
            // the form.
            item.PerformClick();
            Assert.True(_form.EscapeClosesFocusedList);
            Assert.True(item.Checked);
            Key(Keys.Escape);
            Assert.Equal(2, returned);
            Assert.False(_form.Visible);
        }

        [Fact]
        public void LeaveList_ActivationShowsOpaqueWithFirstWord_DeactivationRestores()
        {
            _form.ConfiguredOpacity = 0.5;
            ShowWords("apple", "apply");

            // Activation makes the form fully opaque and selects the first word; deactivation
            // restores ConfiguredOpacity 0.5 and clears the selection.
            Raise(_form, "OnActivated", EventArgs.Empty);
            Assert.Equal(1.0, _form.Opacity, 2);
            Assert.Equal(0, List.SelectedIndex);

            Raise(_form, "OnDeactivate", EventArgs.Empty);
            Assert.Equal(0.5, _form.Opacity, 2);
            Assert.Equal(-1, List.SelectedIndex);
        }

        [Fact]
        public void ContextMenu_OpensOnRightClickAppsKeyAndShiftF10()
        {
            var menu = Control<ContextMenuStrip>("_contextMenuStrip");
            ShowWords("apple");

            // Right mouse down, the Apps key and Shift+F10 each open the context menu; it is
            // closed after each check so the next one starts hidden.
            Raise(List, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
            Assert.True(menu.Visible);
            menu.Close();

            Key(Keys.Apps);
            Assert.True(menu.Visible);
            menu.Close();

            Key(Keys.Shift | Keys.F10);
            Assert.True(menu.Visible);
            menu.Close();
        }

        [Fact]
        public void Train_MenuItemRaisesTrainingSelected()
        {
            var asked = 0;
            _form.OnTrainingSelected += (s, e) => asked++;

            Item("_trainToolStripMenuItem").PerformClick();

            Assert.Equal(1, asked);
        }

        [Fact]
        public void WordListDefinition_SendsSelectedWord_AndSelectsTheWordTheHandlerLeaves()
        {
            string asked = null;
            var answer = "apply";
            _form.OnShowWordListDefinition += (s, e) =>
            {
                // The handler records the word sent and replaces it with answer; the form then
                // selects whatever word the handler left.
                asked = e.SelectedWord;
                e.SelectedWord = answer;
            };
            ShowWords("apple", "apply", "applet");
            var item = Item("_showWordListDefinitionToolStripMenuItem");

            List.SelectedIndex = 2;
            item.PerformClick();
            Assert.Equal("applet", asked);
            // "apply" is at index 1.
            Assert.Equal(1, List.SelectedIndex);

            // A word not in the list, here pear, makes the form select the first item.
            answer = "pear";
            item.PerformClick();
            Assert.Equal(0, List.SelectedIndex);

            // An empty answer also falls back to index 0, even though index 2 was selected before.
            answer = string.Empty;
            List.SelectedIndex = 2;
            item.PerformClick();
            Assert.Equal(0, List.SelectedIndex);
        }

        [Fact]
        public void PositionMenu_SetsPositionWithOneItemChecked()
        {
            var under = Item("_positionUnderCurrentWordToolStripMenuItem");
            var after = Item("_positionAfterCurrentWordToolStripMenuItem");
            var fixedItem = Item("_positionSetFixedToolStripMenuItem");

            // The three position items act as radio items: clicking one checks it and unchecks the
            // other two.
            after.PerformClick();
            Assert.Equal(ControlPositionSetting.AfterWord, _form.PositionSetting);
            Assert.Equal(new[] { false, true, false }, new[] { under.Checked, after.Checked, fixedItem.Checked });

            under.PerformClick();
            Assert.Equal(ControlPositionSetting.UnderWord, _form.PositionSetting);
            Assert.Equal(new[] { true, false, false }, new[] { under.Checked, after.Checked, fixedItem.Checked });

            // Clicking the item that is already checked leaves it checked.
            under.PerformClick();
            Assert.True(under.Checked);
        }

        [Fact]
        public void PositionMenu_FixedPositionIsMovedByArrowsAndDrag_AndStoredByEnter()
        {
            ShowWords("apple");
            // Choosing the fixed position shows the bar used to move the form.
            Item("_positionSetFixedToolStripMenuItem").PerformClick();
            Assert.Equal(ControlPositionSetting.FixedPosition, _form.PositionSetting);
            Assert.True(Bar.Visible);

            // Each arrow key moves the form 10 pixels: from (100, 230), Right then Down give (110,
            // 240).
            Key(Keys.Right);
            Key(Keys.Down);
            Assert.Equal(new Point(110, 240), _form.Location);
            // Dragging moves the form by the mouse offset from the press point: pressed at (5, 5),
            // moved with the left button to (25, 15), it goes 20 right and 10 down to (130, 250).
            // The move with no button held is ignored.
            Raise(Bar, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Raise(Bar, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 25, 15, 0));
            Raise(Bar, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 95, 95, 0));
            Assert.Equal(new Point(130, 250), _form.Location);

            // Return stores the current location as FixedPositionLocation and hides the bar; later
            // positioning ignores the point it is given.
            Key(Keys.Return);
            Assert.Equal(new Point(130, 250), _form.FixedPositionLocation);
            Assert.False(Bar.Visible);

            _form.PositionSuggestionForm(10, 10, true);
            Assert.Equal(new Point(130, 250), _form.Location);
        }

        [Fact]
        public void PositionMenu_DoubleClickOnTheBarStoresThePlace()
        {
            ShowWords("apple");
            Item("_positionSetFixedToolStripMenuItem").PerformClick();
            Key(Keys.Left);
            Key(Keys.Up);

            // From (100, 230), Left and Up give (90, 220), and the double click on the bar stores
            // that place.
            Raise(Bar, "OnDoubleClick", EventArgs.Empty);

            Assert.Equal(new Point(90, 220), _form.FixedPositionLocation);
            Assert.False(Bar.Visible);
        }

        [Fact]
        public void Look_OpacityStepsWithinLimits_AndBorderToggles()
        {
            var increase = Item("_increaseOpacityToolStripMenuItem");
            var decrease = Item("_decreaseOpacityToolStripMenuItem");
            // Opacity starts at its top value of 1.0, so increase is disabled; it steps by 0.25
            // down to 0.25, where decrease is disabled.
            Assert.False(increase.Enabled);

            decrease.PerformClick();
            Assert.Equal(0.75, _form.ConfiguredOpacity);
            Assert.True(increase.Enabled);
            decrease.PerformClick();
            decrease.PerformClick();
            Assert.Equal(0.25, _form.ConfiguredOpacity);
            Assert.False(decrease.Enabled);
            increase.PerformClick();
            Assert.Equal(0.5, _form.ConfiguredOpacity);
            Assert.True(decrease.Enabled);

            var border = Item("_borderToolStripMenuItem");
            // Unchecking Border sets ConfiguredBorder false and FormBorderStyle.None; checking it
            // again gives FixedToolWindow.
            border.PerformClick();
            Assert.False(_form.ConfiguredBorder);
            Assert.Equal(FormBorderStyle.None, _form.FormBorderStyle);
            Assert.False(border.Checked);
            border.PerformClick();
            Assert.Equal(FormBorderStyle.FixedToolWindow, _form.FormBorderStyle);
            Assert.True(border.Checked);
        }

        [Fact]
        public void SelectKey_MenuSetsCtrlDownArrow_MovesCheck_AndTellsHost()
        {
            var told = 0;
            _form.OnActivationKeySelected += (s, e) => told++;
            var plain = Item("_setSelectKeyDownArrowToolStripMenuItem");
            var ctrl = Item("_setSelectKeyCtrlDownArrowToolStripMenuItem");
            Assert.True(plain.Checked);

            // Choosing Ctrl + Down Arrow sets UseCtrlDownArrow, moves the check and raises
            // OnActivationKeySelected at least once.
            ctrl.PerformClick();
            Assert.True(_form.UseCtrlDownArrow);
            Assert.True(ctrl.Checked);
            Assert.False(plain.Checked);
            Assert.True(told > 0);

            plain.PerformClick();
            Assert.False(_form.UseCtrlDownArrow);
            Assert.True(plain.Checked);
            Assert.False(ctrl.Checked);
        }

        [Fact]
        public void Speech_SpeaksSelectedWordsAndMenuItemsOnce()
        {
            var spoken = new List<string>();
            _form.SpeakMe = spoken.Add;
            _form.OnShowWordListDefinition += (s, e) => e.SelectedWord = "apple";
            ShowWords("apple", "apply");

            // Selecting a word speaks it once through SpeakMe.
            List.SelectedIndex = 1;
            Assert.Equal(new[] { "apply" }, spoken);

            // The definition handler moves the selection to apple, yet nothing more is spoken.
            Item("_showWordListDefinitionToolStripMenuItem").PerformClick();
            Assert.Equal(0, List.SelectedIndex);
            Assert.Equal(new[] { "apply" }, spoken);

            spoken.Clear();
            // With the context menu open, a selected menu item speaks its text when painted.
            // Border is painted twice but spoken once, and its spoken text carries its state.
            Key(Keys.Apps);
            var border = Item("_borderToolStripMenuItem");
            var train = Item("_trainToolStripMenuItem");
            using (var bitmap = new Bitmap(10, 10))
            using (var graphics = Graphics.FromImage(bitmap))
            {
                var paint = new PaintEventArgs(graphics, Rectangle.Empty);
                border.Select();
                Raise(border, "OnPaint", paint);
                Raise(border, "OnPaint", paint);
                train.Select();
                Raise(train, "OnPaint", paint);
            }

            Assert.Equal(new[] { "Border -  enabled.", "Train" }, spoken);
        }

        [Fact]
        public void SettingsChanged_OnlyAfterTheFirstShow()
        {
            _form.ConfiguredOpacity = 0.5;
            // Setting ConfiguredOpacity before the first show does not count as a change, and
            // neither does the first show itself.
            Assert.False(_form.HasConfigurationChanges);

            ShowWords("apple");
            Assert.False(_form.HasConfigurationChanges);

            // A menu choice made after the first show does count as a change.
            Item("_positionAfterCurrentWordToolStripMenuItem").PerformClick();
            Assert.True(_form.HasConfigurationChanges);
        }
    }
}
