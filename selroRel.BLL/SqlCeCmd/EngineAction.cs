namespace SqlCeCmd
{
    public enum EngineAction
    {
        Undefined
    }
}
