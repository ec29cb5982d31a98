using UnityEngine;

/// <summary>
/// The washing tools' idle pulse, the same as ButtonEffect.
/// </summary>
public class ScaleBtnEffect : ButtonEffect {
}
