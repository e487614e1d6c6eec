namespace DXFConverter
{
    // Javlja napredak konverzije i pita sta uraditi sa pogresnom linijom
    interface IConverterDelegate
    {
        void ReportProgress(int lineNumber);

        // true znaci prekid konverzije
        bool ShouldStopForError(string errorMessage);
    }
}
