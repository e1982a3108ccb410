// The start: does Unity's part, building the scene and playing it.
using System;
using System.Linq;
using System.Reflection;
using CaldeLin;
using UnityEngine;
using UnityEngine.UI;
using UPM.KetchappStarterKit;

public static class Program
{
  /// <summary>
  /// Unload clears objects from any earlier call, so each call starts from an empty scene; creation
  /// order is the order Shown lists names.
  /// </summary>
  public static void BuildScene()
  {
    Engine.Unload();
    AddBadge<SGBossBadge>();
    AddBadge<SGGachaBadge>();
    AddBadge<SGMissionBadge>();
    Add<SGBossPage>();
    foreach (var gun in new[] { "Gun", "GunUI" })
      Add<KnifeGunData>(gun + "Knife").gameObject.AddComponent<SpriteRenderer>().transform.parent = Add<Gun>(gun).transform;
    // Closed at once so popups start hidden; GetPopup still finds them, as it includes inactive
    // objects.
    foreach (var popup in new Popup[] { Add<SGShopPopup>(), Add<DriftGachaPopup>(), Add<SGPremiumSkinTestPopup>() })
      popup.Close();
    Add<CoinShopButton>().gameObject.AddComponent<Button>();
    Add<DriftGachaButton>().gameObject.AddComponent<Button>();
  }

  /// <summary>
  /// Uses the first object with exactly this name; with no match List.Find gives null and the call
  /// throws.
  /// </summary>
  public static T Get<T>(string name) => Engine.objects.Find(o => o.name == name).GetComponent<T>();

  /// <summary>
  /// An active object is shown by the first it has: SpriteRenderer enabled, else Image enabled,
  /// else Animator bool ShouldBeat, else any Popup; objects with none are left out.
  /// </summary>
  public static string Shown() => string.Join(" ", Engine.objects.Where(o => o.activeInHierarchy && (o.GetComponent<SpriteRenderer>()?.enabled
    ?? o.GetComponent<Image>()?.enabled ?? o.GetComponent<Animator>()?.GetBool("ShouldBeat") ?? o.GetComponent<Popup>() != null)).Select(o => o.name));

  private static T Add<T>(string name = null) where T : Component, new() => new GameObject(name ?? typeof(T).Name).AddComponent<T>();

  private static void AddBadge<T>() where T : Badge, new()
  {
    var badge = Add<Image>(typeof(T).Name).gameObject.AddComponent<T>();
    // GetField finds only private fields declared on T itself, not on a base class; with none,
    // SetValue is called on null and throws.
    typeof(T).GetField("_claimAnimator", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(badge, Add<Animator>(badge.name + "Claim"));
  }

  public static void Main()
  {
    BuildScene();
    // Sends Awake, OnEnable and Start first, so listeners added there exist before the clicks.
    Engine.Frame();
    foreach (var button in new[] { "CoinShopButton", "DriftGachaButton" })
    {
      Get<Button>(button).onClick.Invoke();
      Print("Clicked " + button);
    }
    int fired = 0, frames = 0;
    Gun.onFire += () => fired++;
    Get<Gun>("Gun").Fire();
    Get<Gun>("Gun").Fire();
    // Counts frames until GunKnife shows again; 0 if it already shows.
    for (; !Get<SpriteRenderer>("GunKnife").enabled; frames++) Engine.Frame();
    Print($"Fired Gun twice: onFire raised {fired} time(s), GunKnife hid for {frames} frames");
    var premium = PopupView.GetPopup<SGPremiumSkinTestPopup>();
    premium.Show(new Vector3());
    Get<Gun>("Gun").Fire();
    Print("Fired Gun behind SGPremiumSkinTestPopup");
    premium.Close();
    Get<Gun>("Gun").Fire();
    Print("Closed it and fired Gun");
    Get<SGBossPage>("SGBossPage").UnlockProgress();
    GachaBadge.coins = GachaBadge.price;
    Get<Badge>("SGGachaBadge").Refresh();
    MissionBadge.hasUnclaimedReward = true;
    Get<Badge>("SGMissionBadge").Refresh();
    Print("Unlocked boss progress, earned coins, completed a mission");
  }

  private static void Print(string step) => Console.WriteLine($"{step}; shown: {Shown()}.");
}
