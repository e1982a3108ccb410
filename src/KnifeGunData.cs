using System.Collections;
using UnityEngine;

public class KnifeGunData : GunData {

    private Gun _gun;
    private SpriteRenderer _spriteRenderer;
    
    private bool _isPremiumPopupOpen;

    private void Awake() {
        // Store reference to parent script
        _gun = transform.GetComponentInParent<Gun>();

        // Store reference to sprite renderer
        _spriteRenderer = GetComponentInChildren<SpriteRenderer>();

        // Subscribe to events
        Gun.onFire += OnFire;
        SGPremiumSkinTestPopup.onShow += OnShowPopup;
        SGPremiumSkinTestPopup.onClose += OnClosePopup;
    }

    /// <summary>
    /// Gun.onFire and the popup events are static, so every handler must be removed here or a
    /// destroyed knife keeps receiving them.
    /// </summary>
    private void OnDestroy() {
        Gun.onFire -= OnFire;
        SGPremiumSkinTestPopup.onShow -= OnShowPopup;
        SGPremiumSkinTestPopup.onClose -= OnClosePopup;
    }

    private void OnFire() {
        // Only apply knife cooldown if knife is actively equipped
        if (!gameObject.activeInHierarchy) return;

        // Ignore firing during premium gun popup
        if (_isPremiumPopupOpen && transform.parent.name != "GunUI") return;

        // Apply cooldown (hack - it is better to get knife into its own gun controller script)
        StartCoroutine(OnFireCooldown(0.15f));
    }

    private void OnShowPopup(Vector3 pos) {
        _isPremiumPopupOpen = true;
    }

    private void OnClosePopup() {
        _isPremiumPopupOpen = false;
    }

    private IEnumerator OnFireCooldown(float duration) {
        _gun.specificGunCooldown(true);
        _spriteRenderer.enabled = false;

        // Counts scaled frame time, so the cooldown stretches or stalls with Time.timeScale; 0.15
        // seconds at 60 fps is about nine frames.
        float t = 0;
        while (t < duration) {
            t += Time.deltaTime;
            yield return null;
        }

        _spriteRenderer.enabled = true;
        _gun.specificGunCooldown(false);
    }
}
