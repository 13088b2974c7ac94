namespace selroRel
{
    /// <summary>
    /// The voucher window the main window opens; JournalEntryCNForm keeps its toolbar and
    /// navigation members protected for it.
    /// </summary>
    public class JournalEntryCNExForm : JournalEntryCNForm
    {
    }
}
