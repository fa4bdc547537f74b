namespace WordPredictionSuggestionControl
{
    /// <summary>
    /// Where the suggestion list is placed when it is shown.
    /// </summary>
    public enum ControlPositionSetting
    {
        UnderWord,
        AfterWord,
        FixedPosition
    }
}
