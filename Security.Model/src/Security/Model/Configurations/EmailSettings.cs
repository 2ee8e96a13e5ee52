namespace Security.Model.Configurations
{
    /// <summary>
    /// The SecuritySettings Email section; nothing in the library reads a member of it.
    /// </summary>
    public class EmailSettings
    {
    }
}
