namespace AutoMate.Plugins.Msmq
{
    /// <summary>
    /// Defines the MSMQ plug-in; its presentation names it through [Plugin(DefinedBy = …)].
    /// </summary>
    public class MsmqPlugin
    {
    }
}
