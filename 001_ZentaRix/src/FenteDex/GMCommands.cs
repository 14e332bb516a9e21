namespace FenteDex
{
    /// <summary>
    /// The GM command config ("cmd"), kept by xyjClient.Commands; nothing reads its entries yet.
    /// </summary>
    public class GMCommands
    {
    }
}
