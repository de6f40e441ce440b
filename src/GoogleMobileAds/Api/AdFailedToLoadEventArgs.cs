/*
 * Event arguments that carry the message from a failed ad load.
 */
namespace GoogleMobileAds.Api
{
    using System;

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public String Message { get; set; }
    }
}
