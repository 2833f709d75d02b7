/*
 * Declares what each detection task provides: loading and saving its settings, an options object
 * carrying its display name, and a settings panel built from it.
 */
using System.Windows.Forms;

namespace PririRa
{
    /// <summary>
    /// 检测任务的参数
    /// </summary>
    public interface ITaskOptions
    {
        string TaskName { get; }
    }

    /// <summary>
    /// 检测任务的参数界面与参数存取
    /// </summary>
    public interface ITaskUIBuilder
    {
        void LoadConfig();
        void SaveConfig();
        ITaskOptions CreateDefaultOptions();
        Control BuildUI(ITaskOptions aOptions);
    }
}
