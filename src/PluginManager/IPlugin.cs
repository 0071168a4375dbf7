namespace PluginManager
{
    /// <summary>
    /// Marks a work area that the shell can load as a plug-in.
    /// </summary>
    public interface IPlugin
    {
    }
}
