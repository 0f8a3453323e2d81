/*
 * Holds the login name and password pair for an authentication request.
 */
namespace CityWorksTest.Models
{
    public class Authentication
    {
        public string LoginName { get; set; }
        public string Password { get; set; }
    }
}
