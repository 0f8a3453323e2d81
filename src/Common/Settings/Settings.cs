/*
 * Exposes stored settings as typed properties. Each getter reads the key named after its property
 * through GetKeyDefault with a fallback value, and each setter writes through ChangeKey. The
 * shared instance is Settings.Default.
 */
namespace CityWorksTest
{
    internal partial class Settings
    {
        /// <summary>
        /// Keys come from nameof, so renaming a property also changes the key string it reads and
        /// writes.
        /// </summary>
        public string URL
        {
            get
            {
                return GetKeyDefault(nameof(URL), string.Empty);
            }
            set
            {
                ChangeKey(nameof(URL), value);
            }
        }

        public string Token
        {
            get
            {
                return GetKeyDefault(nameof(Token), string.Empty);
            }
            set
            {
                ChangeKey(nameof(Token), value);
            }
        }

        public string UserName
        {
            get
            {
                return GetKeyDefault(nameof(UserName), string.Empty);
            }
            set
            {
                ChangeKey(nameof(UserName), value);
            }
        }

        public string Password
        {
            get
            {
                return GetKeyDefault(nameof(Password), string.Empty);
            }
            set
            {
                ChangeKey(nameof(Password), value);
            }
        }

        public System.DateTime Expiry
        {
            get
            {
                // DateTime.Now is evaluated on every read, so the fallback passed in differs from
                // one call to the next.
                return GetKeyDefault(nameof(Expiry), System.DateTime.Now);
            }
            set
            {
                ChangeKey(nameof(Expiry), value);
            }
        }
    }
}
