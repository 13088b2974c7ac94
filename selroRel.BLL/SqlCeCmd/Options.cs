namespace SqlCeCmd
{
    using System;
    using System.Globalization;

    /// <summary>
    /// Strings start empty rather than null. Headers starts at int.MinValue, so any real count,
    /// including zero, differs from the default.
    /// </summary>
    public class Options
    {
        // control options
        public EngineAction EngineAction;
        public bool HideOutput;
        public bool ShowInfo;
        public bool UseCurrentCulture;

        // misc output option changes
        public bool RemoveSpaces;
        public bool MakeXML;

        // other options
        public string ConnectionString = "";
        public string NewOptions = "";

        // StringInput options
        public string QueryText = "";

        // FileInput options
        public string QueryFile = "";
        public string FileText = "";

        // OutputFile options
        public string OutputFile = "";

        // FileOutput ColCount options
        public int Headers = int.MinValue;
        /// <summary>
        /// Parsed with the invariant culture, giving a comma.
        /// </summary>
        public char ColumnSeparator = Convert.ToChar(",", CultureInfo.InvariantCulture);
    }
}
