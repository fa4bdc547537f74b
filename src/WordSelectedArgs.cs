using System;

namespace WordPredictionSuggestionControl
{
    /// <summary>
    /// Carries the word picked in the suggestion list to the host. The host's handler may
    /// replace SelectedWord.
    /// </summary>
    public class WordSelectedArgs : EventArgs
    {
        public WordSelectedArgs(string word)
        {
            SelectedWord = word;
        }

        public string SelectedWord { get; set; }
    }
}
