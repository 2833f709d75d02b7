/*
 * Drives the template (mark) and target (blob) panels the way a user would, against camera 0, and
 * checks the models, files, overlay and labels that result. Before each test the constructor
 * rewrites camera 0's picture, clears the detection area, grants expert rights and waits for the
 * main view. The helpers press buttons, call private menu handlers and paint the private overlay
 * through reflection. All tests share the static `Common` and `CommonFrm` state, so most of them
 * start with `DeleteAll`, and any test that removes the disc puts it back before it ends.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PririRa;
using Xunit;

/// <summary>
/// The template (mark) and target (blob) jobs, driven through the panels frmMain shows, on camera 0
/// showing a grey picture with a black disc (centre 320,240, radius 40) and a white plus.
/// </summary>
[Collection("Program")]
public class MarkJobsTests
{
    /// <summary>
    /// Each rectangle is drawn with a 20 px margin around its feature: `Disc` encloses the 80 px
    /// disc at 280,200, and `Plus` (90..150, 75..135) encloses both bars of the plus. `Plain`
    /// covers only grey background, so a capture there has nothing to find.
    /// </summary>
    private static readonly Rectangle Disc = new Rectangle(260, 180, 120, 120), Plus = new Rectangle(90, 75, 60, 60), Plain = new Rectangle(450, 350, 60, 60);
    /// <summary>
    /// This is the shared panel instance, so its list and selection carry over from one test to the
    /// next.
    /// </summary>
    private readonly frmMarkDetect mMark = CommonFrm.FfrmMarkDetect;

    /// <summary>
    /// xUnit builds a new instance for every fact, so this reset runs before each test.
    /// </summary>
    public MarkJobsTests(PanelsFixture aFix)
    {
        // The disc is drawn again here in case an earlier test left camera 0 showing the picture
        // without it.
        Picture(true);
        Common.UserConfig.expertRights = true;
        Common.UserConfig.showDetecteROI = false; // no detection area: captures and finds anywhere
        CommonFrm.FfrmCameraView.CloseDetRegion();
        mMark.isEnterExpertRight();
        // one result stays drawn for this many shown frames
        Common.UserConfig.cameraConfig[0].cameraPara.showFrameRate = 100;
        ((TabControl)mMark.Parent.Parent).SelectedTab = (TabPage)mMark.Parent;
        // The mark tab is selected first so that the main view opens on the mark panel.
        Common.frmChange((int)TfrmType.eMainView);
        // The wait ends once the template list is showing and the model editor from an earlier
        // test has closed, or after 3000 ms.
        PanelsFixture.Pump(() => List.Visible && !CommonFrm.FfrmModelSet.Visible, 3000);
    }

    /// <summary>
    /// Writes a 640x480 picture to the file that the class summary describes camera 0 as showing,
    /// then reconnects camera 0 after rewriting it.
    /// </summary>
    private static void Picture(bool aWithDisc)
    {
        using (Bitmap bmp = new Bitmap(640, 480))
        using (Graphics g = Graphics.FromImage(bmp))
        {
            // A mid grey lies between the black disc and the white plus, so each feature contrasts
            // with the background.
            g.Clear(Color.FromArgb(176, 176, 176));
            // The bounding box 280,200,80,80 gives centre 320,240 and radius 40, which the
            // detection asserts below expect.
            if (aWithDisc) g.FillEllipse(Brushes.Black, 280, 200, 80, 80);
            // This bar and the next form the plus: horizontal 100..140 by 100..110, vertical
            // 115..125 by 85..125.
            g.FillRectangle(Brushes.White, 100, 100, 40, 10);
            g.FillRectangle(Brushes.White, 115, 85, 10, 40);
            bmp.Save(Common.GAppCommonPath + "EVVIZA/PririRa/test1.bmp", System.Drawing.Imaging.ImageFormat.Bmp);
        }
        Common.VisionSystem.reConnectCamra(0);
    }

    /// <summary>
    /// Camera 0's info view is the first child of the camera view's private `cameraViewLayout`.
    /// </summary>
    private static frmCameraViewInfo Info => (frmCameraViewInfo)PanelsFixture.Field<Control>(CommonFrm.FfrmCameraView, "cameraViewLayout").Controls[0];

    private ListView List => PanelsFixture.Field<ListView>(mMark, "ModelListView");

    private void Click(Control aForm, string aButton) => PanelsFixture.Field<Button>(aForm, aButton).PerformClick();

    /// <summary>
    /// Calls the private menu click handler directly, with a null sender, so no menu has to be
    /// opened.
    /// </summary>
    private void Menu(string aItem) => mMark.GetType().GetMethod(aItem + "ToolStripMenuItem_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(mMark, new object[] { null, EventArgs.Empty });

    /// <summary>Presses the capture button and "draws" aRect on camera 0 (the view reports it on mouse-up).</summary>
    private void Capture(Rectangle aRect)
    {
        Click(mMark, "btnGetROI");
        // Reports `aRect` for camera 0 as if it had been drawn with the mouse.
        CommonFrm.FfrmCameraView.FCameraViewList[0].addModelSignal(0, aRect);
        // The condition never holds, so this waits out the full 300 ms to let the capture finish.
        PanelsFixture.Pump(() => false, 300);
    }

    private void DeleteAll()
    {
        // The list is refreshed first so that the menu handler works on the current set of models.
        mMark.UpdateModelListView();
        Menu("删除所有模板");
        Assert.Empty(Common.ModelSystem.getAllModelPara());
    }

    /// <summary>Paints camera 0's overlay as its view's paint does and counts the red pixels.</summary>
    private static int RedPixels()
    {
        using (Bitmap bmp = new Bitmap(600, 500))
        using (Graphics g = Graphics.FromImage(bmp))
        {
            // The background is grey (R 128), and white fails the G < 80 test, so only red overlay
            // strokes are counted.
            g.Clear(Color.Gray);
            // The PaintEventArgs covers the whole 600x500 canvas, so the full overlay is drawn
            // onto it.
            Info.GetType().GetMethod("drawDetectRes", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Info, new object[] { new PaintEventArgs(g, new Rectangle(0, 0, 600, 500)) });
            int n = 0;
            for (int y = 0; y < bmp.Height; y++)
                for (int x = 0; x < bmp.Width; x++)
                    if (bmp.GetPixel(x, y).R > 200 && bmp.GetPixel(x, y).G < 80) n++;
            return n;
        }
    }

    [Fact]
    public void CaptureThenDetectDrawsTheMarkAndShowsAFailure()
    {
        DeleteAll();
        Capture(Disc);
        TModelCSharp added = Common.ModelSystem.getAllModelPara().Single();
        // The list's second column shows each model as "id:name".
        Assert.Equal(new[] { added.mID + ":" + added.mName }, List.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
        Assert.Equal(added.mID, Common.UserConfig.currentModelID);
        Assert.NotNull(PanelsFixture.Field<PictureBox>(mMark, "ModelView").Image);
        // The captured template is saved as `<name>.bmp` in the model config folder.
        Assert.True(File.Exists(Common.GAppModelConfigPath + added.mName + ".bmp"));

        Click(mMark, "btnDetecte");
        PanelsFixture.Pump(() => Info.detectRes.drawType == 1 && Info.drawResString.Any(s => s.textStr.Contains("Score")), 5000);
        // Radius 40 is drawn, so 38..42 allows two pixels of error either way.
        Assert.InRange(Info.detectRes.r, 38, 42);
        // Matching the template against the same picture it came from is expected to score 100.
        Assert.Contains(Info.drawResString, s => s.textStr.Contains("Score: 100"));
        Assert.True(RedPixels() > 100);
        PanelsFixture.Pump(() => PanelsFixture.Field<Label>(Info, "lblDetecteRes").Text.Contains("x:3"), 2000);
        // A centre of 320,240 may be reported as 319.5/239.5 or as 320.x/240.x.
        Assert.Matches(@"x:3(19\.5|20\.\d),y:2(39\.5|40\.\d)", PanelsFixture.Field<Label>(Info, "lblDetecteRes").Text);

        Picture(false);
        Click(mMark, "btnDetecte");
        // Without the disc, the failed result draws only its single failure string.
        PanelsFixture.Pump(() => Info.detectRes.drawType == -1 && Info.drawResString.Count == 1, 5000);
        Assert.Equal("detecte failed", Info.drawResString.Single().textStr);
        // The picture file is shared, so the disc is restored for the tests that follow.
        Picture(true);
    }

    [Fact]
    public void GenericCornerTypeKeepsTheColourOfTheCurrentTemplate()
    {
        DeleteAll();
        Capture(Disc);
        ComboBox type = PanelsFixture.Field<ComboBox>(mMark, "cbxMarkType");
        int was = type.SelectedIndex;
        type.SelectedIndex = 5; // generic corner
        // Picking generic corner keeps the black colour of the disc template that was just
        // captured.
        Assert.Equal((int)TFeatureColorCSharp.eBlack, Common.UserConfig.markColor);
        type.SelectedIndex = was;
        // each list position maps back to the mark type that it shows
        for (int i = 0; i < type.Items.Count; i++)
            Assert.Equal(type.Items[i], modelParaConvert.ModelTypeToStr(modelParaConvert.UIndexToModelType(i)));
    }

    [Fact]
    public void SelectDeleteOneAndDeleteAllFollowTheList()
    {
        DeleteAll();
        Capture(Disc);
        Capture(Plus);
        TModelCSharp[] models = Common.ModelSystem.getAllModelPara().ToArray();
        // Selecting a list row makes it current; this relies on the list order matching the order
        // of `getAllModelPara`.
        List.Items[0].Selected = true;
        Assert.Equal(models[0].mID, Common.UserConfig.currentModelID);

        // The single-delete menu removes only the current model, `models[0]`, together with its
        // bitmap.
        Menu("删除单个模板");
        Assert.Equal(new[] { models[1].mID }, Common.ModelSystem.getAllModelPara().Select(m => m.mID));
        Assert.Single(List.Items);
        Assert.False(File.Exists(Common.GAppModelConfigPath + models[0].mName + ".bmp"));

        DeleteAll();
        Assert.Empty(List.Items);
        Assert.False(File.Exists(Common.GAppModelConfigPath + models[1].mName + ".bmp"));
    }

    [Fact]
    public void ExpertEditsTheCurrentTemplate()
    {
        DeleteAll();
        Capture(Disc);
        int id = Common.UserConfig.currentModelID;
        frmModelSet editor = CommonFrm.FfrmModelSet;
        // The preview box sits inside the editor's `mFCameraViewModelPara` control.
        PictureBox preview = PanelsFixture.Field<PictureBox>(PanelsFixture.Field<Control>(editor, "mFCameraViewModelPara"), "pBShowImage");
        Click(mMark, "btnModelsModify");
        PanelsFixture.Pump(() => editor.Visible && preview.Image != null);
        Assert.Equal(id, PanelsFixture.Field<TModelCSharp>(editor, "mFModel").mID);
        // the first run also makes the match tab's find and its down-sampled template
        Assert.NotNull(PanelsFixture.Field<PictureBox>(editor, "pBShowModel").Image);

        // a parameter change runs detection again and shows the processed picture
        Image before = preview.Image;
        PanelsFixture.Field<RadioButton>(editor, "rBshowCannyThres").Checked = true;
        // Index 1 is expected to map to `eWhite`, which the wait below checks on the edited model.
        PanelsFixture.Field<ComboBox>(editor, "cbxMarkColor").SelectedIndex = 1;
        PanelsFixture.Pump(() => preview.Image != before && PanelsFixture.Field<TModelCSharp>(editor, "mFModel").mFPara.modelParameters.kFeatureColor == TFeatureColorCSharp.eWhite, 3000);
        Assert.NotSame(before, preview.Image);


        Click(editor, "btnOk");
        PanelsFixture.Pump(() => !editor.Visible);
        // Only OK writes the edited colour back to the model system.
        Assert.Equal(TFeatureColorCSharp.eWhite, Common.ModelSystem.getModelPara(id).mFPara.modelParameters.kFeatureColor);
        Assert.Contains(List.Items.Cast<ListViewItem>(), i => i.SubItems[1].Text == id + ":" + Common.ModelSystem.getModelPara(id).mName);

        // black on the picture without the disc: the save fails with the notice, Cancel keeps the template
        Picture(false);
        Click(mMark, "btnModelsModify");
        PanelsFixture.Pump(() => editor.Visible, 3000);
        // Index 0 selects black, which has no disc to match on the current picture.
        PanelsFixture.Field<ComboBox>(editor, "cbxMarkColor").SelectedIndex = 0;
        PanelsFixture.Pump(() => false, 600);
        string notice = null;
        // The handler records the first non-empty label of the dialog, or its title if there is
        // none, and then closes it.
        PanelsFixture.OnDialog(dlg => { notice = PanelsFixture.Find<Label>(dlg, l => l.Text != "")?.Text ?? dlg.Text; dlg.Close(); });
        Click(editor, "btnOk");
        Assert.NotNull(notice);
        // After the failed save the editor stays open, so the user can still cancel.
        Assert.True(editor.Visible);
        Click(editor, "btnCancel");
        PanelsFixture.Pump(() => !editor.Visible);
        Assert.False(editor.Visible);
        // Cancel leaves the model with the white colour saved earlier.
        Assert.Equal(TFeatureColorCSharp.eWhite, Common.ModelSystem.getModelPara(id).mFPara.modelParameters.kFeatureColor);
        Picture(true);
    }

    [Fact]
    public void FailedCaptureOffersTheEditorToAnExpert()
    {
        // This test does not clear the models, so it compares counts instead.
        int count = Common.ModelSystem.getAllModelPara().Count;
        // The dialog raised by the failed capture is answered with OK, which should open the
        // editor.
        PanelsFixture.OnDialog(dlg => PanelsFixture.Find<Button>(dlg, b => b.Text == "OK").PerformClick());
        // `Plain` is featureless grey, so the capture is expected to fail.
        Capture(Plain);
        frmModelSet editor = CommonFrm.FfrmModelSet;
        PanelsFixture.Pump(() => editor.Visible, 3000);
        Assert.True(editor.Visible);
        // The editor opened from a failed capture must not be in the state for editing a model
        // from the library.
        Assert.NotEqual(TModelSetFormState.csEditModelInLib, PanelsFixture.Field<TModelSetFormState>(editor, "mFFormState"));
        Click(editor, "btnCancel");
        PanelsFixture.Pump(() => !editor.Visible);
        // Cancel must not add a model.
        Assert.Equal(count, Common.ModelSystem.getAllModelPara().Count);
    }

    [Fact]
    public void TemplatesSurviveARestart()
    {
        DeleteAll();
        Capture(Plus);
        string name = Common.ModelSystem.getAllModelPara().Single().mName;
        Common.ModelSystem.SaveModelDataBase();
        // The in-memory models are cleared after saving, so the new form's list can only come from
        // the reloaded database.
        Menu("删除所有模板");
        Common.ModelSystem.initModelDataBase();
        using (frmMarkDetect restarted = new frmMarkDetect())
            Assert.EndsWith(":" + name, PanelsFixture.Field<ListView>(restarted, "ModelListView").Items.Cast<ListViewItem>().Single().SubItems[1].Text);
        // The template that was reloaded is removed again.
        DeleteAll();
    }

    [Fact]
    public void TargetDetectDrawsBlobOutlinesGridAndCounts()
    {
        Control tab = CommonFrm.FfrmTargetDetect;
        ((TabControl)tab.Parent.Parent).SelectedTab = (TabPage)tab.Parent;
        TTargetDetectCSharp para = Common.ModelSystem.getTargetDetectPara();
        // With a threshold of 100 on this picture, the asserts below expect exactly one blob.
        para.mFPara.blobDetectOptions.binaryThreshold = 100;
        Common.ModelSystem.setTargetDetectPara(para);
        Click(tab, "btnRunDetect");
        PanelsFixture.Pump(() => Info.detectRes.drawType == 8, 5000);
        Assert.Single(Info.targetDetectRes.mTargetDetectRes.mBlobPoints);
        // The result is a grid of 9 cells, and the C11 cell's count is expected to read 1.
        Assert.Equal(9, Info.targetDetectRes.mTargetDetectRes.mCellsPoints.Count);
        Assert.Contains(Info.drawResString, s => s.textStr.Contains("C11:1"));
        Assert.True(RedPixels() > 100);
        ((TabControl)tab.Parent.Parent).SelectedIndex = 0;
    }
}
