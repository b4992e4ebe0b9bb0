/*
 * Sets Unity's fixed DPI factor for resolution scaling to one of four preset values, 0.5, 0.4, 0.3
 * or 0.1, each from its own method.
 */
using UnityEngine;

public class res : MonoBehaviour
{
    public void SetNim(){
        QualitySettings.resolutionScalingFixedDPIFactor = 0.5f;
    }
    public void CharDhom(){
        QualitySettings.resolutionScalingFixedDPIFactor = 0.4f;
    }
    public void SeDahom(){
        QualitySettings.resolutionScalingFixedDPIFactor = 0.3f;
    }
    public void SetYkDahom(){
        QualitySettings.resolutionScalingFixedDPIFactor = 0.1f;
    }
}
