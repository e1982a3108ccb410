using UnityEngine;
using UnityEngine.UI;
using UPM.KetchappStarterKit;

/// <summary>
/// Simple badge to check for available SG gacha rewards.
/// </summary>
public class SGGachaBadge : GachaBadge
{
    [SerializeField]
    private Animator _claimAnimator;

    protected override bool ShouldDisplay()
    {
        // Visibility is decided by the base badge; this only mirrors it onto the claim button.
        bool result = base.ShouldDisplay();

        // animation claim button update
        if (_claimAnimator != null && _claimAnimator.isActiveAndEnabled)
        {
            // set the bool, literally "should be beat" and play animation
            _claimAnimator.SetBool("ShouldBeat", result);
        }

        return result;
    }
}
