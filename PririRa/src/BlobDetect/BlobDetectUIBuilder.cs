/*
 * Supplies the blob detection task's settings panel and its JSON file. The live settings are the
 * shared Common.mFCurrentDetectConfig. LoadConfig fills it from the file or from the model system.
 * The panel built by BuildUI edits it and hands each change to the model system at once.
 * SaveConfig writes it out together with its light parameters. The options object carries only the
 * task name, so the panel shows whatever LoadConfig or an earlier edit left in the shared config.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CyvoZo;
using Newtonsoft.Json;

namespace PririRa.BlobDetect
{
    /// <summary>
    /// 斑点检测参数：即当前目标检测配置 Common.mFCurrentDetectConfig 中的斑点参数
    /// </summary>
    public class BlobDetectOptions : ITaskOptions
    {
        /// <summary>
        /// Read each time, so the name follows a language switch.
        /// </summary>
        public string TaskName => LanguageString.targetDetectcbxBlobDetText[Common.UserConfig.languageType];
    }

    /// <summary>
    /// 斑点检测任务：参数界面、参数加载与保存（GAppDetectConfigPath 下的 JSON）。
    /// 参数修改后立即交给视觉系统，检测使用界面上的参数；保存时连同光照参数写入文件。
    /// </summary>
    public class BlobDetectUIBuilder : ITaskUIBuilder
    {
        public const string ConfigFileName = "blobDetect.json";

        /// <summary>
        /// Plain concatenation: GAppDetectConfigPath has to end with a path separator.
        /// </summary>
        public static string ConfigFile => Common.GAppDetectConfigPath + ConfigFileName;

        /// <summary>
        /// 没有保存的参数时使用视觉系统的默认参数
        /// </summary>
        public void LoadConfig()
        {
            // If reading or parsing throws, the assignment below never happens, so the previous
            // settings stay in place and the model system is not updated.
            try
            {
                string json = File.Exists(ConfigFile) ? configOperator.GetJsonFile(ConfigFile) : "";
                // A missing, empty or whitespace-only file falls back to the model system's
                // current target settings.
                Common.mFCurrentDetectConfig = string.IsNullOrWhiteSpace(json) ? Common.ModelSystem.getTargetDetectPara()
                    : JsonConvert.DeserializeObject<TTargetDetectCSharp>(json);
                // Forced to blob whatever the file or the model system held.
                Common.mFCurrentDetectConfig.mFPara.type = TDetectTypeCSharp.eBlob;
                // Handed back so the next target detection uses the loaded values even before the
                // panel is opened.
                Common.ModelSystem.setTargetDetectPara(Common.mFCurrentDetectConfig);
            }
            catch (Exception)
            {
                bcs.appShowMessage(LanguageString.targetDetectAppShowMessageLoadException[Common.UserConfig.languageType], 1);
            }
        }

        public void SaveConfig()
        {
            try
            {
                // Does nothing when the folder already exists.
                Directory.CreateDirectory(Common.GAppDetectConfigPath);
                // The model system gets the values before the write, so they apply even when
                // writing the file fails.
                Common.ModelSystem.setTargetDetectPara(Common.mFCurrentDetectConfig);
                configOperator.WriteJsonFile(ConfigFile, JsonConvert.SerializeObject(Common.mFCurrentDetectConfig, Formatting.Indented));
            }
            catch (Exception)
            {
                bcs.appShowMessage(LanguageString.targetDetectAppShowMessageSaveException[Common.UserConfig.languageType], 1);
            }
        }

        public ITaskOptions CreateDefaultOptions()
        {
            // BuildUI takes its values from Common.mFCurrentDetectConfig, not from this object.
            return new BlobDetectOptions();
        }

        public Control BuildUI(ITaskOptions aOptions)
        {
            int lang = Common.UserConfig.languageType;
            // A copy of the options at build time, used only for the initial control values.
            TBlobDetectOptionsCSharp opt = Common.mFCurrentDetectConfig.mFPara.blobDetectOptions;
            TableLayoutPanel panel = new TableLayoutPanel() { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 8 };
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            ComboBox cbxGridType = addCombo(panel, 0, LanguageString.targetDetectGridTypeRectangularText[lang],
                LanguageString.cbxGridTypeFivePalace[lang], LanguageString.cbxGridTypeNinePalace[lang]);
            // Any grid type other than nine-cell shows as the five-cell item.
            cbxGridType.SelectedIndex = Common.mFCurrentDetectConfig.mFPara.blobGridType == TGridTypeCSharp.eNinePalace ? 1 : 0;
            NumericUpDown nudAngle = addNud(panel, 1, LanguageString.targetDetectFivePalaceGridAngleText[lang], -180, 180, 1, opt.cellAngle);
            NumericUpDown nudCellWidth = addNud(panel, 2, LanguageString.targetDetectCellWidthText[lang], 1, 100000, 0, opt.cellWidth);
            NumericUpDown nudCellHeight = addNud(panel, 3, LanguageString.targetDetectCellHeightText[lang], 1, 100000, 0, opt.cellHeight);
            NumericUpDown nudArea = addNud(panel, 4, LanguageString.targetDetectAreaThresText[lang], 0, 100000000, 0, opt.areaThreshold);
            NumericUpDown nudBinary = addNud(panel, 5, LanguageString.targetDetectBinaryThresText[lang], 0, 255, 0, opt.binaryThreshold);
            ComboBox cbxColor = addCombo(panel, 6, LanguageString.targetDetectFeatureColorText[lang],
                LanguageString.cbxMarkColorItemsBlack[lang], LanguageString.cbxMarkColorItemsWhite[lang]);
            // The combo index and the enum value are converted straight into each other here and
            // in the handler, so the items must follow the enum's numbering.
            cbxColor.SelectedIndex = (int)opt.featureColor;
            // The angle applies to the five-cell grid only.
            nudAngle.Enabled = cbxGridType.SelectedIndex == 0;

            // Each change rebuilds all blob options from every control, so no value comes from a
            // stale copy, and passes them on at once; the file changes only on SaveConfig.
            EventHandler changed = (s, e) =>
            {
                nudAngle.Enabled = cbxGridType.SelectedIndex == 0;
                Common.mFCurrentDetectConfig.mFPara.blobGridType = cbxGridType.SelectedIndex == 1 ? TGridTypeCSharp.eNinePalace : TGridTypeCSharp.eFivePalace;
                Common.mFCurrentDetectConfig.mFPara.blobDetectOptions = new TBlobDetectOptionsCSharp()
                {
                    cellAngle = (double)nudAngle.Value,
                    cellWidth = (double)nudCellWidth.Value,
                    cellHeight = (double)nudCellHeight.Value,
                    areaThreshold = (double)nudArea.Value,
                    binaryThreshold = (int)nudBinary.Value,
                    featureColor = (TFeatureColorCSharp)cbxColor.SelectedIndex
                };
                Common.ModelSystem.setTargetDetectPara(Common.mFCurrentDetectConfig);
            };
            cbxGridType.SelectedIndexChanged += changed;
            cbxColor.SelectedIndexChanged += changed;
            // Handlers are attached after the initial values are set, so building the panel sends
            // nothing to the model system.
            foreach (NumericUpDown nud in new[] { nudAngle, nudCellWidth, nudCellHeight, nudArea, nudBinary })
                nud.ValueChanged += changed;
            return panel;
        }

        private static void addLabel(TableLayoutPanel aPanel, int aRow, string aText)
        {
            aPanel.Controls.Add(new Label() { Text = aText, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft }, 0, aRow);
        }

        private static ComboBox addCombo(TableLayoutPanel aPanel, int aRow, string aText, params string[] aItems)
        {
            addLabel(aPanel, aRow, aText);
            ComboBox cbx = new ComboBox() { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList };
            cbx.Items.AddRange(aItems);
            aPanel.Controls.Add(cbx, 1, aRow);
            return cbx;
        }

        /// <summary>
        /// Minimum and Maximum are set in the initializer before Value, so the value is checked
        /// against this control's own range.
        /// </summary>
        private static NumericUpDown addNud(TableLayoutPanel aPanel, int aRow, string aText, int aMin, int aMax, int aDecimals, double aValue)
        {
            addLabel(aPanel, aRow, aText);
            NumericUpDown nud = new NumericUpDown() { Dock = DockStyle.Fill, Minimum = aMin, Maximum = aMax, DecimalPlaces = aDecimals };
            nud.Value = Common.CheckControlValue(aValue, nud);
            aPanel.Controls.Add(nud, 1, aRow);
            return nud;
        }
    }
}
