/*
 * Popup announcing show and close through static events, each raised after the base Show or Close
 * has run.
 */
using System;
using UnityEngine;
using UPM.KetchappStarterKit;

public class SGPremiumSkinTestPopup : Popup
{
    public static event Action<Vector3> onShow;
    public static event Action onClose;

    public void Show(Vector3 pos)
    {
        Show();
        onShow?.Invoke(pos);
    }

    public override void Close()
    {
        base.Close();
        onClose?.Invoke();
    }
}
