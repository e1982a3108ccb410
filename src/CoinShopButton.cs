/*
 * Opens the SG shop popup on click, with the listener registered once in Awake.
 */
using UnityEngine;
using UnityEngine.UI;
using UPM.KetchappStarterKit;

public class CoinShopButton : ButtonController
{
    protected override void Awake()
    {
        base.Awake();
        _button.onClick.AddListener(OpenCoinPopup);
    }

    private void OpenCoinPopup()
    {
        PopupView.ShowPopup<SGShopPopup>();
    }
}
