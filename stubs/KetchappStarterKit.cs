// Small replacement for the UPM Ketchapp starter kit, which cannot be had here, written from its callers.
using UnityEngine;
using UnityEngine.UI;

namespace UPM.KetchappStarterKit
{
  public class Popup : MonoBehaviour
  {
    public void Show() => gameObject.SetActive(true);
    public virtual void Close() => gameObject.SetActive(false);
  }
  public static class PopupView
  {
    public static T GetPopup<T>() where T : Popup => Object.FindObjectOfType<T>(true);
    public static void ShowPopup<T>() where T : Popup => GetPopup<T>().Show();
  }
  public class ButtonController : MonoBehaviour
  {
    protected Button _button;
    protected virtual void Awake() => _button = GetComponent<Button>();
  }
  public class GachaButton<T> : ButtonController where T : Popup
  {
    protected override void Awake() { base.Awake(); _button.onClick.AddListener(PopupView.ShowPopup<T>); }
  }
  public abstract class Badge : MonoBehaviour
  {
    public void Refresh() => GetComponent<Image>().enabled = ShouldDisplay();
    protected void OnEnable() => Refresh();
    protected abstract bool ShouldDisplay();
  }
  public class GachaBadge : Badge
  {
    public const int price = 100;
    public static int coins;
    protected override bool ShouldDisplay() => coins >= price;
  }
  public class MissionBadge : Badge
  {
    public static bool hasUnclaimedReward;
    protected override bool ShouldDisplay() => hasUnclaimedReward;
  }
}
