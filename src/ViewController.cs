/*
 * Runs OAuth2 sign-in with Google or Instagram from two storyboard buttons. Each tap handler
 * builds a Xamarin.Auth OAuth2Authenticator, presents its login screen modally over this
 * controller and dismisses it in the Completed handler. Errors are turned into cancellations with
 * the library's own error display switched off.
 */
using System;
using UIKit;
using Xamarin.Auth;

namespace TestInsta
{
    public partial class ViewController : UIViewController
    {

        /// <summary>
        /// Called with the native handle when the runtime creates the controller, for example from
        /// the storyboard.
        /// </summary>
        protected ViewController(IntPtr handle) : base(handle)
        {
            // Note: this .ctor should not contain any initialization logic.
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
            // Perform any additional setup after loading the view, typically from a nib.
        }

        public override void DidReceiveMemoryWarning()
        {
            base.DidReceiveMemoryWarning();
            // Release any cached data, images, etc that aren't in use.
        }

        partial void BtnGoogle_Click(UIButton sender)
        {
            // Each tap builds a new authenticator with its own handlers; the redirect URL must
            // match the one registered with the provider for the login to finish.
            var auth2 = new OAuth2Authenticator(
                            clientId: "YOUR_GOOGLE_CLIENT_ID",    
                            clientSecret: "YOUR_GOOGLE_CLIENT_SECRET",                                               
                            scope: "email",
                            authorizeUrl: new Uri("https://accounts.google.com/o/oauth2/auth"),
                            redirectUrl: new Uri("https://app.example/oauth2callback"),
                            accessTokenUrl: new Uri("https://www.googleapis.com/oauth2/v3/token"),
                            getUsernameAsync: null);

            // Switching ShowUIErrors off before OnCancelled stops the library from showing its own
            // error alert, and the Completed handler is then left to close the login screen.
            auth2.Error += async (sender1, e) =>
            {
                var s = (OAuth2Authenticator)sender1;
                s.ShowUIErrors = false;
            s.OnCancelled();
            };

            // GetUI returns the login view controller, which is shown modally on top of this one.
            var ui = auth2.GetUI(null);
            PresentViewController(ui, true, null);

            auth2.Completed += async (sender1, eventArgs) =>
            {
                // Dismissal comes before the IsAuthenticated check, so the screen closes on
                // success and on failure alike.
                DismissViewController(true, null);

                if (eventArgs.IsAuthenticated)
                {



                }
                else
                {


                }
            };




        }

        partial void BtnInsta_Click(UIButton sender)
        {
            // Works like the Google handler, but asks for the basic scope and attaches Completed
            // before the login screen is shown.
            var auth = new OAuth2Authenticator(
                             clientId: "YOUR_INSTAGRAM_CLIENT_ID",                                                       
                             clientSecret: "YOUR_INSTAGRAM_CLIENT_SECRET",                                       
                             scope: "basic",
                             authorizeUrl: new Uri("https://www.instagram.com/oauth/authorize"), //auth
                             redirectUrl: new Uri("https://app.example/oauth2callback"),                                           //callbackUrl     
                             accessTokenUrl: new Uri("https://www.instagram.com/oauth/access_token"),                            
                             getUsernameAsync: null);


                                      

            // The login screen is dismissed on success and on cancellation alike, as with the
            // Google button.
            auth.Completed += async (sender1, e1) =>
            {
                DismissViewController(true, null);

                if (e1.IsAuthenticated)
                {



                }
            };

            auth.Error += async (sender1, e) =>
            {
                var s = (OAuth2Authenticator)sender1;
                s.ShowUIErrors = false;
            s.OnCancelled();
            };

            // Presenting the UI starts the flow, so both handlers above are already attached.
            var ui = auth.GetUI(null);
            PresentViewController(ui, true, null);





        }
    }
}
