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
        // The returned popup is not used; ShowPopup opens it by type.
        var popup = PopupView.GetPopup<SGShopPopup>();
        PopupView.ShowPopup<SGShopPopup>();
    }
}
