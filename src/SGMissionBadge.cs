using UnityEngine;
using UnityEngine.UI;
using UPM.KetchappStarterKit;

/// <summary>
/// Simple badge to check for available SG mission rewards.
/// </summary>
public class SGMissionBadge : MissionBadge
{
    [SerializeField]
    private Animator _claimAnimator;

    protected override bool ShouldDisplay()
    {
        // animation claim button update
        var result = base.ShouldDisplay();
        // Inactive or missing animators are skipped, so the beat only follows while the button is
        // shown.
        if (_claimAnimator != null && _claimAnimator.isActiveAndEnabled)
        {
            // set the bool, literally "should be beat" and play animation
            _claimAnimator.SetBool("ShouldBeat", result);
        }

        return result;
    }
}
