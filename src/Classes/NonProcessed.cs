namespace BusinessAccessLayer
{
    /// <summary>
    /// The non-processed data of the attendance: the page of this program only constructs it.
    /// </summary>
    public class NonProcessed
    {
    }
}
