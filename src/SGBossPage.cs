/*
 * UnlockProgress adds one unclaimed reward and raises onUnlockProgress; isRewardAvailable is true
 * once one exists, and nothing here lowers the count.
 */
using System;
using UnityEngine;

public class SGBossPage : MonoBehaviour
{
    public event Action onUnlockProgress;

    private int _unclaimedRewards;

    public void UnlockProgress()
    {
        _unclaimedRewards++;
        onUnlockProgress?.Invoke();
    }

    public bool isRewardAvailable()
    {
        return _unclaimedRewards > 0;
    }
}
