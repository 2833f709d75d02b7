/// <summary>
/// Engine texts shown by the program, in Chinese (0) or English (1).
/// </summary>
public class PririRaStr
{
    public string strSaveModelFailNoticeCLR = "模板检测失败，无法保存模板";

    public void InitCLRStr(int languageType)
    {
        strSaveModelFailNoticeCLR = languageType == 1 ? "Template detection failed, the template cannot be saved" : "模板检测失败，无法保存模板";
    }
}
