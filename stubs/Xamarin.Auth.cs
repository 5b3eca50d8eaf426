// Stand-in for the Xamarin.Auth package and the sign-in services behind it, which it does not call:
// a line typed on the login screen is the address that the sign-in pages sent the browser to.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;
using UIKit;

namespace Xamarin.Auth
{
    /// <summary>
    /// Builds the authorize address but ignores clientSecret, accessTokenUrl and getUsernameAsync:
    /// unlike Xamarin.Auth, it never exchanges a code for a token, and Completed reports only
    /// IsAuthenticated, with no Account.
    /// </summary>
    public class OAuth2Authenticator
    {
        readonly string signInAddress;
        readonly string redirect;

        public OAuth2Authenticator(string clientId, string clientSecret, string scope, Uri authorizeUrl, Uri redirectUrl,
            Uri accessTokenUrl, Func<IDictionary<string, string>, Task<string>> getUsernameAsync)
        {
            redirect = redirectUrl.AbsoluteUri;
            signInAddress = authorizeUrl.AbsoluteUri + "?client_id=" + Uri.EscapeDataString(clientId)
                + "&redirect_uri=" + Uri.EscapeDataString(redirect) + "&response_type=code&scope=" + Uri.EscapeDataString(scope);
        }

        public event EventHandler<AuthenticatorCompletedEventArgs> Completed;

        public event EventHandler<AuthenticatorErrorEventArgs> Error;

        public bool ShowUIErrors { get; set; } = true;

        public UIViewController GetUI(object context)
        {
            return new LoginScreen(this);
        }

        public void OnCancelled()
        {
            Completed?.Invoke(this, new AuthenticatorCompletedEventArgs { IsAuthenticated = false });
        }

        void Redirected(string address)
        {
            if (!address.StartsWith(redirect, StringComparison.Ordinal))
            {
                return;
            }
            var uri = new Uri(address);
            var carried = (uri.Query + uri.Fragment.Replace('#', '&')).TrimStart('?', '&');
            var values = HttpUtility.ParseQueryString(carried);
            var message = values["error"];
            if (message == null && values["code"] == null && values["access_token"] == null)
            {
                message = "The sign-in answer carried no code or access_token";
            }
            if (message != null)
            {
                Error?.Invoke(this, new AuthenticatorErrorEventArgs { Message = message });
                if (ShowUIErrors)
                {
                    Console.WriteLine("Alert: " + message);
                }
                return;
            }
            Console.WriteLine("Signed in: " + carried);
            Completed?.Invoke(this, new AuthenticatorCompletedEventArgs { IsAuthenticated = true });
        }

        class LoginScreen : UIViewController
        {
            readonly OAuth2Authenticator authenticator;

            public LoginScreen(OAuth2Authenticator authenticator) : base(IntPtr.Zero)
            {
                this.authenticator = authenticator;
            }

            public override void ViewDidLoad()
            {
                Console.WriteLine("Shows " + authenticator.signInAddress);
            }

            internal override void Typed(string line)
            {
                authenticator.Redirected(line);
            }
        }
    }

    public class AuthenticatorCompletedEventArgs : EventArgs
    {
        public bool IsAuthenticated { get; init; }
    }

    public class AuthenticatorErrorEventArgs : EventArgs
    {
        public string Message { get; init; }
    }
}
