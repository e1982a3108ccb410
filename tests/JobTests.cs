/*
 * xUnit runs the constructor before each test, rebuilding the scene and running one frame; tests
 * then check Main's printed lines or drive guns and boss pages directly.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using UPM.KetchappStarterKit;
using Xunit;
using static Program;

public class JobTests
{
  public JobTests()
  {
    // These fields are static and outlive each test instance, and badge refreshes read them, so
    // they are reset before the scene is built.
    GachaBadge.coins = 0;
    MissionBadge.hasUnclaimedReward = false;
    BuildScene();
    Engine.Frame();
  }

  /// <summary>
  /// Each case runs Main once and needs its text anywhere in the whole output.
  /// </summary>
  [Theory]
  [InlineData("CoinShopButton; shown: GunKnife GunUIKnife SGShopPopup.")]
  [InlineData("DriftGachaButton; shown: GunKnife GunUIKnife SGShopPopup DriftGachaPopup.")]
  [InlineData("onFire raised 1 time(s), GunKnife hid for 9 frames")]
  [InlineData("SGPremiumSkinTestPopup; shown: GunKnife SGShopPopup")]
  [InlineData("fired Gun; shown: SGShopPopup")]
  [InlineData("SGBossBadge SGBossBadgeClaim SGGachaBadge SGGachaBadgeClaim SGMissionBadge SGMissionBadgeClaim")]
  public void StartPrintsWhatEachJobDid(string printed)
  {
    var output = new StringWriter();
    // Main prints through Console, so replacing its writer captures every line.
    Console.SetOut(output);
    Main();
    Assert.Contains(printed, output.ToString());
  }

  [Fact]
  public void InactiveOrDestroyedKnivesIgnoreFiring()
  {
    var knife = Get<SpriteRenderer>("GunKnife");
    var uiKnife = Get<SpriteRenderer>("GunUIKnife");
    knife.gameObject.SetActive(false);
    GameObject.Destroy(uiKnife.gameObject);
    Get<Gun>("Gun").Fire();
    Assert.True(knife.enabled && uiKnife.enabled);
  }

  [Fact]
  public void BossBadgeWithoutAnimatorFindsAPageAddedLater()
  {
    var dead = Get<Image>("SGBossBadge");
    GameObject.Destroy(dead.gameObject);
    Get<SGBossPage>("SGBossPage").UnlockProgress();
    Assert.False(dead.enabled);
    Get<SGBossPage>("SGBossPage").gameObject.SetActive(false);
    new GameObject("LateBadge").AddComponent<Image>().gameObject.AddComponent<SGBossBadge>();
    // Frames between steps wake the late badge before the late page exists, and wake the page
    // before it unlocks.
    Engine.Frame();
    new GameObject("LatePage").AddComponent<SGBossPage>();
    Engine.Frame();
    Get<SGBossPage>("LatePage").UnlockProgress();
    Assert.Contains("LateBadge", Shown());
  }
}
