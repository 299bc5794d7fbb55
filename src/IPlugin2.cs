using System.Threading.Tasks;

namespace Obsalin
{
    /// <summary>What the host program calls on a plugin.</summary>
    public interface IPlugin2
    {
        string Name();
        FrmTemplate PluginForm();
        void Stop();
        void ResetCount();
        Task Start();
    }

    /// <summary>The account the host hands in.</summary>
    public class Account
    {
        public string Code { get; set; }
        public string Id { get; set; }
    }
}
