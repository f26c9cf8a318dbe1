using System;

namespace GoogleMobileAds.Api
{
    // Provides data for failed ad requests.
	public class AdFailedToLoadEventArgs: EventArgs 
	{	
        /// <summary>
        /// Parameterless, so the caller fills Message afterwards. Until then Message is null.
        /// </summary>
        public AdFailedToLoadEventArgs()
        {
        }
		
        // Gets the message describing the request failure.
		public string Message { get; set; }
	}
}
