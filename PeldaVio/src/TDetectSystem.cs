using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;

/// <summary>
/// The program's side of the engine's detection. The tasks run in the background and report
/// through the detetctTaskDone / targetDetetctTaskDone signals; the results stay readable until the
/// next task. The preview images are those of the last doDetectModel run.
/// </summary>
public class TDetectSystem
{
    public TDetectSystem()
    {
    }

    public void doDetectTask(List<TCommandDetecteParaCSharp> aParas)
    {
        List<TCommandDetecteParaCSharp> paras = new List<TCommandDetecteParaCSharp>(aParas);
        Task.Run(() => Module1.DetectMarks(paras));
    }

    public void doTargetDetectTask(List<TCommandTargetDetecteParaCSharp> aParas)
    {
        List<TCommandTargetDetecteParaCSharp> paras = new List<TCommandTargetDetecteParaCSharp>(aParas);
        Task.Run(() => Module1.DetectTargets(paras));
    }

    public List<TDetectResCSharp> getLastestDetectRes()
    {
        return Module1.LastDetectRes();
    }

    public List<TTargetDetectResCSharp> getLastestTargetDetectRes()
    {
        return Module1.LastTargetRes();
    }

    /// <summary>Template matching extracts no points.</summary>
    public List<PointF> getLastestDetectExtractPointsRes(int aCamIdx)
    {
        return new List<PointF>();
    }

    /// <summary>Template matching finds no circles.</summary>
    public List<TCircleParaCSharp> getLastestCirclesDetectRes(int aCamIdx)
    {
        return new List<TCircleParaCSharp>();
    }

    public unsafe bool getCurPICenterEnableStatus()
    {
        return Module1.server_get_user_config(Module1.VisionServer()).mPICenterScanEnable;
    }

    /// <summary>The editor's run: measures the mark inside the model rectangle.</summary>
    public TModelCSharp doDetectModel(int aCamIdx, int aFormState, TModelCSharp aModel)
    {
        return Module1.ModelRun(aCamIdx, aModel, false);
    }

    /// <summary>The find run: matches the model's template on the whole frame.</summary>
    public TModelCSharp doDetectModel(int aCamIdx, TModelCSharp aModel)
    {
        return Module1.ModelRun(aCamIdx, aModel, true);
    }

    public Bitmap GetOriImg()
    {
        return Module1.ModelFrame();
    }

    public Bitmap GetOriContourImg()
    {
        return Module1.OriContourImg();
    }

    public Bitmap GetOriEdgeImg()
    {
        return Module1.OriEdgeImg();
    }

    public Bitmap GetContourImg()
    {
        return Module1.ContourImg();
    }

    public Bitmap GetEdgeImg()
    {
        return Module1.EdgeImg();
    }

    public Bitmap GetModelDownImg()
    {
        return Module1.ModelDownImg();
    }
}
