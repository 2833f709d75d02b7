using System.Collections.Generic;

/// <summary>
/// Hands each camera's 3x3 calibration matrices (9 values, row by row) to the engine.
/// </summary>
public class TCalibrateSystem
{
    public void setIntrinsicCaliMatrix(int aCamIdx, List<double> aMatrix)
    {
        Module1.calibrate_set_matrix(Module1.IntrinsicMatrices, aCamIdx, aMatrix);
    }

    public void setHandEyeCaliMatrix(int aCamIdx, List<double> aMatrix)
    {
        Module1.calibrate_set_matrix(Module1.HandEyeMatrices, aCamIdx, aMatrix);
    }
}
