// Stand-in for the mobile ad service's API (GoogleMobileAds.Api): no network and no ads. A load
// succeeds at once; showing raises the opening and closing events (a rewarded ad pays a reward of
// 1 first), and each ad shown, hidden or destroyed prints one line.
using System;

namespace GoogleMobileAds.Api
{
    public enum Gender { Unknown, Male, Female }

    public enum AdPosition { Top, Bottom }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public class AdRequest
    {
        public class Builder
        {
            /// <summary>
            /// These builder methods ignore their arguments, unlike the real builder, which records
            /// keywords, gender, birthday, child-directed treatment and extras in the request.
            /// </summary>
            public Builder AddKeyword(string keyword) { return this; }
            public Builder SetGender(Gender gender) { return this; }
            public Builder SetBirthday(DateTime birthday) { return this; }
            public Builder TagForChildDirectedTreatment(bool tagForChildDirectedTreatment) { return this; }
            public Builder AddExtra(string key, string value) { return this; }
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message;
    }

    public class Reward : EventArgs
    {
        public string Type;
        public double Amount;
    }

    // What the three kinds of ad share: the events, the load and the show.
    public class Anuncio
    {
        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<EventArgs> OnAdLeavingApplication;
        protected readonly string tipo;
        bool cargado;

        protected Anuncio(string tipo)
        {
            this.tipo = tipo;
        }

        public bool IsLoaded()
        {
            return cargado;
        }

        public void LoadAd(AdRequest request)
        {
            // In the real SDK loading is asynchronous and the loaded or failed event comes later;
            // here OnAdLoaded runs inside this call, before LoadAd returns.
            cargado = true;
            OnAdLoaded?.Invoke(this, EventArgs.Empty);
        }

        public void Show()
        {
            Console.WriteLine("Anuncio " + tipo + " mostrado");
            cargado = false;
            OnAdOpening?.Invoke(this, EventArgs.Empty);
            AlMostrar();
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void AlMostrar()
        {
        }
    }

    public class BannerView : Anuncio
    {
        public BannerView(string adUnitId, AdSize adSize, AdPosition position) : base("banner")
        {
        }

        // A banner stays on screen until it is hidden or destroyed.
        public new void Show()
        {
            Console.WriteLine("Anuncio banner mostrado");
        }

        public void Hide()
        {
            Console.WriteLine("Anuncio banner oculto");
        }

        public void Destroy()
        {
            Console.WriteLine("Anuncio banner destruido");
        }
    }

    public class InterstitialAd : Anuncio
    {
        public InterstitialAd(string adUnitId) : base("intersticial")
        {
        }
    }

    public class RewardBasedVideoAd : Anuncio
    {
        public static RewardBasedVideoAd Instance { get; } = new RewardBasedVideoAd();
        public event EventHandler<EventArgs> OnAdStarted;
        public event EventHandler<Reward> OnAdRewarded;

        RewardBasedVideoAd() : base("con recompensa")
        {
        }

        public void LoadAd(AdRequest request, string adUnitId)
        {
            LoadAd(request);
        }

        protected override void AlMostrar()
        {
            OnAdStarted?.Invoke(this, EventArgs.Empty);
            OnAdRewarded?.Invoke(this, new Reward { Type = "credito", Amount = 1 });
        }
    }
}
