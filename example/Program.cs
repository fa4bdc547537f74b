/*
 * Runs a form whose multiline text box feeds the letters before the caret into a
 * WordPredictionSuggestions list. Each text change rebuilds the list from a fixed word array and
 * places it at the screen point of the word's first letter. The select key hands focus to the
 * list, and a picked word replaces the typed letters before focus comes back to the text box.
 * Speech, training, word list definition and select key requests are only written to the console.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WordPredictionSuggestionControl;

namespace WordPredictionExample
{
    /// <summary>
    /// A small host for the suggestion list: a text box whose word at the caret is completed from
    /// a short list of words. Speech and training belong to a real host; here they are written to
    /// the console.
    /// </summary>
    public class Program : Form
    {
        private static readonly string[] Words =
        {
            "apple", "application", "apply", "approach", "hello", "help", "helpful", "helicopter",
            "word", "work", "world", "worry"
        };

        private readonly TextBox _text = new TextBox { Multiline = true, Dock = DockStyle.Fill };
        private readonly WordPredictionSuggestions _suggestions = new WordPredictionSuggestions();

        [STAThread]
        private static void Main()
        {
            Application.Run(new Program());
        }

        private Program()
        {
            Text = "Word prediction example";
            ClientSize = new Size(500, 300);
            Controls.Add(_text);
            _text.TextChanged += (s, e) => Suggest();
            _text.KeyDown += TextKeyDown;

            _suggestions.SpeakMe = word => Console.WriteLine($"Speak: {word}");
            _suggestions.OnWordSelected += WordSelected;
            // The list is its own form, so this form is activated again before the text box takes
            // focus.
            _suggestions.OnReturnToOwner += (s, e) =>
            {
                Activate();
                _text.Focus();
            };
            _suggestions.OnTrainingSelected += (s, e) => Console.WriteLine("Training asked for");
            _suggestions.OnShowWordListDefinition += (s, e) =>
                Console.WriteLine($"Word list definition asked for: {e.SelectedWord}");
            _suggestions.OnActivationKeySelected += (s, e) =>
                Console.WriteLine($"Select key: {(_suggestions.UseCtrlDownArrow ? "Ctrl + Down Arrow" : "Down Arrow")}");
            // Reports on close whether the user changed any list setting through the list's menu.
            FormClosing += (s, e) =>
                Console.WriteLine($"Configuration changed: {_suggestions.HasConfigurationChanges}");
        }

        /// <summary>
        /// The letters that end at the caret: the part of the word typed so far.
        /// </summary>
        private string TypedPart()
        {
            var start = _text.SelectionStart;
            // Walks back over letters only, so a space, digit or apostrophe ends the word, and the
            // loop stops at index 0. Example: in "say hel" with the caret at 7, start moves from 7
            // to 4 and the result is "hel".
            while (start > 0 && char.IsLetter(_text.Text[start - 1]))
            {
                start--;
            }

            return _text.Text.Substring(start, _text.SelectionStart - start);
        }

        private void Suggest()
        {
            var typed = TypedPart();
            var count = 0;
            // The list is cleared on every change; with no typed letters it stays empty, and
            // positioning an empty list hides it.
            _suggestions.Clear();
            if (typed.Length > 0)
            {
                foreach (var word in Words.Where(w => w.StartsWith(typed, StringComparison.OrdinalIgnoreCase)))
                {
                    // Only words longer than 8 letters, such as "application" and "helicopter",
                    // get light yellow; the rest pass null for the list's default colour. The list
                    // keeps count and ignores a word already added.
                    _suggestions.AddWordSuggestion(word, word.Length > 8 ? Color.LightYellow : (Color?)null, ref count);
                }
            }

            // The anchor is the word's first letter, not the caret, so the list lines up with the
            // start of the word.
            var place = _text.PointToScreen(_text.GetPositionFromCharIndex(_text.SelectionStart - typed.Length));
            _suggestions.PositionSuggestionForm(place.X, place.Y, true);
        }

        private void TextKeyDown(object sender, KeyEventArgs e)
        {
            var selectKey = _suggestions.UseCtrlDownArrow ? Keys.Control | Keys.Down : Keys.Down;
            // Only acts while the list is shown; SuppressKeyPress keeps the arrow from also moving
            // the caret in the text box.
            if (e.KeyData == selectKey && _suggestions.Visible)
            {
                e.SuppressKeyPress = true;
                _suggestions.Activate();
            }
        }

        private void WordSelected(object sender, WordSelectedArgs e)
        {
            var typed = TypedPart();
            // The caret has not moved since the list was built, so the typed part is found again
            // and only those letters are replaced. Setting SelectedText raises TextChanged, so
            // Suggest runs again for the completed word.
            _text.Select(_text.SelectionStart - typed.Length, typed.Length);
            _text.SelectedText = e.SelectedWord;
            Activate();
            _text.Focus();
        }
    }
}
