/*
 * Fire raises the static onFire event unless specificGunCooldown has turned the cooldown flag on.
 */
using System;
using UnityEngine;

public class Gun : MonoBehaviour {

    public static event Action onFire;

    private bool _onCooldown;

    public void Fire() {
        if (_onCooldown) return;
        onFire?.Invoke();
    }

    public void specificGunCooldown(bool onCooldown) {
        _onCooldown = onCooldown;
    }
}
