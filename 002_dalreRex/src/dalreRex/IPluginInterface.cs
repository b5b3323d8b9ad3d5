namespace dalreRex
{
    /// <summary>
    /// Marks a class in a Plugins\*.dll as a plug-in; PluginLoader creates one instance of each.
    /// </summary>
    public interface IPluginInterface
    {
    }
}
