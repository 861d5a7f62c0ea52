using UnityEngine;

/// <summary>
/// The ball variant of the workshop: the same stage flow and score as PanelCtrlLeft.
/// </summary>
public class BallControll : PanelCtrlLeft {
}
