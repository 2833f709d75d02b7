using System;
using System.Windows.Forms;

namespace PririRa.BlobDetect
{
    /// <summary>
    /// 斑点检测参数
    /// </summary>
    public class BlobDetectOptions : ITaskOptions
    {
        public string TaskName => LanguageString.targetDetectcbxBlobDetText[Common.UserConfig.languageType];
    }

    /// <summary>
    /// 斑点检测任务：参数界面、参数加载与保存
    /// </summary>
    public class BlobDetectUIBuilder : ITaskUIBuilder
    {
        public void LoadConfig()
        {
        }

        public void SaveConfig()
        {
        }

        public ITaskOptions CreateDefaultOptions()
        {
            return new BlobDetectOptions();
        }

        public Control BuildUI(ITaskOptions aOptions)
        {
            return new Panel() { Dock = DockStyle.Fill };
        }
    }
}
