/*
 * Base MonoBehaviour for a consent implementation: every method is an empty virtual hook, and each
 * consent property is a get-only auto-property that stays false unless a subclass overrides it.
 */
using UnityEngine;

/// <summary>
/// GDPR implementation
/// </summary>
public class BaseGDPR : MonoBehaviour, LionStudios.Suite.GDPR.IBribeNor
{
    public virtual void Initialize(LionStudios.Suite.GDPR.UserStatus userStatus)
    {
    }

    /// <summary>
    /// Nothing here assigns the backing value, so the base answer is false.
    /// </summary>
    public virtual bool CanShowGdpr
    {
        get;
    }

    public virtual bool AdConsentGranted
    {
        get;
    }

    public virtual bool AnalyticsConsentGranted
    {
        get;
    }

    public virtual void Init()
    {
    }

    public virtual void OnGameStart()
    {
    }

    public virtual void ShowDynamic()
    {
    }
}
