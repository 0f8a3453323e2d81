using System;

namespace CityWorksTest.Models
{
    /// <summary>
    /// Filled by PerformGet from the Value element of the authentication reply. The form reads only
    /// Token and Expires, and they become the text box and the expiry picker.
    /// </summary>
    public class AuthToken
    {
        /// <summary>
        /// The Page Token Id.
        /// </summary>
        public int TokenId { get; set; }
        /// <summary>
        /// The CityWorks login name associated with the page token.
        /// </summary>
        public string LoginName { get; set; }
        /// <summary>
        /// The time the page token was created.
        /// </summary>
        public DateTime Created { get; set; }
        /// <summary>
        /// The time the page token will expire if not used.
        /// </summary>
        public DateTime Expires { get; set; }
        /// <summary>
        /// The page token value.
        /// </summary>
        public string Token { get; set; }
        /// <summary>
        /// The most recent time the page token was used.
        /// </summary>
        public DateTime LastUsed { get; set; }

    }
}
