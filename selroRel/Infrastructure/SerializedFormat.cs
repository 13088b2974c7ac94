/*
 * Names two serialized formats as an enum: binary and document.
 */
namespace selroRel.Infrastructure
{
    /// <summary>
    /// Binary has underlying value 0 and Document has 1.
    /// </summary>
    public enum SerializedFormat { Binary, Document };
}
