/*
 * Holds a serializable set of NGUI label settings. SetLabelStyle copies each of its nine fields
 * onto the given label, so one saved style can be applied to many labels.
 */
using UnityEngine;

[System.Serializable]
public class LabelStyleData
{
    public int fontSize;
    public Color color;
    public UILabel.Effect effectStyle;
    public Color effectColor;
    public Vector2 effectDistance;
    public int spacingX;
    public bool applyGradient;
    public Color gradientTop;
    public Color gradientBottom;

    /// <summary>
    /// The label is taken by ref, but only its members are assigned, so the caller's variable keeps
    /// pointing at the same label.
    /// </summary>
    public void SetLabelStyle(ref UILabel label)
    {
        label.fontSize = fontSize;
        label.color = color;
        label.effectStyle = effectStyle;
        label.effectColor = effectColor;
        label.effectDistance = effectDistance;
        label.spacingX = spacingX;
        label.applyGradient = applyGradient;
        label.gradientTop = gradientTop;
        label.gradientBottom = gradientBottom;
    }
}
