// Stand-in for the ad network's interstitial: no ad can be shown or watched here, so Show raises
// the closed event at once.
using System;

public class InterstitialAd
{
    public event EventHandler<EventArgs> OnAdClosed;

    public void Show ()
    {
        OnAdClosed?.Invoke(this, EventArgs.Empty);
    }
}
