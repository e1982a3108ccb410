/*
 * Shows this badge, and a beating claim animation, while the SG boss page reports an available
 * reward. The page is found by scene search in Start, Update or ShouldDisplay, and its
 * unlock-progress event calls Refresh.
 */
using UnityEngine;
using UnityEngine.UI;
using UPM.KetchappStarterKit;

/// <summary>
/// Simple badge to check for available SG Boss rewards.
/// </summary>
public class SGBossBadge : Badge
{
    private SGBossPage _sgBossPage;

    [SerializeField]
    private Animator _claimAnimator;

    /// <summary>
    /// Static, so the last computed visibility is shared by every instance.
    /// </summary>
    private static bool isVisible = false;

    private void Start()
    {
        if (_sgBossPage == null)
        {
            _sgBossPage = FindObjectOfType<SGBossPage>();
        }

        // visiblity update
        if (_sgBossPage != null)
        {
            isVisible = _sgBossPage.isRewardAvailable();
            // Removing before adding keeps one handler when Start and ShouldDisplay both
            // subscribe.
            _sgBossPage.onUnlockProgress -= OnBossProgression;
            _sgBossPage.onUnlockProgress += OnBossProgression;
        }
    }

    /// <summary>
    /// Searches every frame while no page exists, calling Refresh each time.
    /// </summary>
    private void Update()
    {
        if (_sgBossPage == null)
        {
            _sgBossPage = FindObjectOfType<SGBossPage>();

            Refresh();
        }
    }

    protected override bool ShouldDisplay()
    {
        if (_sgBossPage == null)
            _sgBossPage = FindObjectOfType<SGBossPage>();

        // visiblity update
        if (_sgBossPage != null)
        {
            isVisible = _sgBossPage.isRewardAvailable();
            _sgBossPage.onUnlockProgress -= OnBossProgression;
            _sgBossPage.onUnlockProgress += OnBossProgression;
        }

        // animation claim button update
        if (_claimAnimator != null && _claimAnimator.isActiveAndEnabled)
        {
            // set the bool, literally "should be beat" and play animation
            _claimAnimator.SetBool("ShouldBeat", isVisible);
        }

        return isVisible;
    }

    private void OnBossProgression()
    {
        Refresh();
    }

    /// <summary>
    /// Detaches the handler so the page no longer calls this destroyed badge.
    /// </summary>
    private void OnDestroy()
    {
        if (_sgBossPage != null)
            _sgBossPage.onUnlockProgress -= OnBossProgression;
    }
}
